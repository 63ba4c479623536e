/*
 * Turns two entered names into a percentage. checkInput sums the character codes of both
 * lowercased names, and startCalculation shows the result panel and starts a coroutine. The
 * coroutine fills a progress sprite, then shows the sum modulo 100 with a matching text for five
 * seconds before hiding the panel.
 */
using UnityEngine;
using System.Collections;

public class calculateClassicResult : MonoBehaviour
{
public GameObject showResult;
public UISprite countSprite;
public UILabel resultLabel;
public UILabel textLabel;

int val1;
int val2;
int result;




public void checkInput(string input1,string input2)
{
	string str1=input1.ToLower();
	string str2=input2.ToLower();
	// Empty or placeholder input starts nothing.
	if(!str1.Equals(string.Empty) && !str2.Equals(string.Empty) && !str1.Equals("hier eingeben") && !str2.Equals("hier eingeben"))
	{
		for(int i=0;i<str1.Length;i++)
		{
			val1+=str1[i];
		}
		
		for(int i=0;i<str2.Length;i++)
		{
			val2+=str2[i];
		}
		
		result=val1+val2;
		// These fields are reset after each sum because the next input is added onto them.
		val1=0;
		val2=0;
		startCalculation();		
	}
}

public void startCalculation()
{
	showResult.SetActive(true);
	StartCoroutine(calculatingResult());
}

IEnumerator calculatingResult()
{
	resultLabel.text="berechne..";
	// The fill rises by 0.01 every 0.1 seconds, so from zero it takes about ten seconds.
	while(countSprite.fillAmount<1f)
	{
		countSprite.fillAmount+=0.01f;
		yield return new WaitForSeconds(0.1f);
	}
	countSprite.fillAmount=0;
	// For "ab" and "cd", the sum is 97+98+99+100 = 394, so the score is 94, which falls in the top
	// band.
	result=result%100;
	if(result<=9)
	{
		textLabel.text="Vergiss es, ehrlich!";
	}
	if(result>=10 && result<20)
	{
		textLabel.text="Uiuiuiui... nicht gut";
	}
	if(result>=20 && result<30)
	{
		textLabel.text="Sehr unwahrscheinlich!";
	}
	if(result>=30 && result<40)
	{
		textLabel.text="Es besteht eine kleine Hoffnung!";
	}
	if(result>=40 && result<50)
	{
		textLabel.text="Besser als nichts...";
	}
	if(result >=50 && result <60)
	{
		textLabel.text="Immerhin! Toi toi toi!";
	}
	if(result>=60 && result <70)
	{
		textLabel.text="Sieht nicht schlecht aus!!";
	}
	if(result>=70 && result<80)
	{
		textLabel.text=" Treffer!!";
	}
	if(result>=80)
	{
		textLabel.text="Hauptgewinn! Sofort heiraten! ;-)";
	}

	resultLabel.text=string.Empty+result+"%";
	yield return new WaitForSeconds(5f);
	textLabel.text=string.Empty;
	countSprite.fillAmount=0;
	showResult.SetActive(false);
}
}
