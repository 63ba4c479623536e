/*
 * Scores two names without any Unity component. calaculateResult sums their character codes, adds
 * 2 and keeps the remainder modulo 100. resultText maps that score to one of nine text bands by
 * tens.
 */
using UnityEngine;

public class model{
	int val1,val2, result;

	public void setVal1(int val){
		this.val1 = val;
	}

	public void setVal2(int val){
		this.val2 = val;
	}
	
	public int getResult(){
		return this.result;
	}

	public void calaculateResult(string a, string b){
		result = 0;
		foreach(char c in a){
			// Names are summed as given, without lowercasing, so letter case changes the score.
			val1 += c;
		}
		foreach(char c in b){
			val2 += c;
		}
		// For "ab" and "cd", 195 + 199 + 2 = 397, so the score is 97.
		result = (val1 + val2 +2) %100;
		// val1 and val2 persist between calls, so values given through setVal1 or setVal2 are
		// added into the next sum.
		val1 = 0;
		val2 = 0;
	}

	public bool checkInputFromUsers(string a, string b){
		if(!(a.Equals(string.Empty)) && !(b.Equals(string.Empty)) && !(a.Equals("hier eingeben")) && !(b.Equals("hier eingeben")) && a!=null && b!=null)
			return true;
		return false;
	}
	
	public string resultText ()
	{
			string rt = string.Empty;
			
			if(result<=9)
			{
				rt = "Vergiss es, ehrlich!";
			}
			if(result>=10 && result<20)
			{
				rt = "Uiuiuiui... nicht gut!";
			}
			if(result>=20 && result<30)
			{
				rt = "Sehr unwahrscheinlich!";
			}
			if(result>=30 && result<40)
			{
				rt = "Es besteht eine kleine Hoffnung!";
			}
			if(result>=40 && result<50)
			{
				rt = "Besser als nichts...";
			}
			if(result >=50 && result <60)
			{
				rt = "Immerhin!! Toi toi toi!";
			}
			if(result>=60 && result <70)
			{
				rt = "Sieht nicht schlecht aus!!";
			}
			if(result>=70 && result<80)
			{
				rt = " Treffer!!";
			}
			if(result>=80)
			{
				rt = "Hauptgewinn! Sofort heiraten! ;-)";
			}

			return rt;

	}


}
