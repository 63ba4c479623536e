/*
 * Drives a two-person screen. It passes two entered names to a controller, runs a timed
 * fingerprint animation for each person, then shows a filling progress sprite before asking the
 * controller for the result. Each fingerprint coroutine sets its own ready flag, and Update starts
 * the result sequence only when both are set. After the result has been shown for a few seconds,
 * resetAll puts colliders, sprites, sliders and labels back to their starting state.
 */
using UnityEngine;
using System.Collections;

public class view : MonoBehaviour {

	public GameObject boyInput;
	public GameObject girlInput;
	public GameObject fingerprintView;
	public GameObject resultView;
	public GameObject StartBoySliderPosition;
	public GameObject EndBoySliderPosition;
	public GameObject StartGirlSliderPosition;
	public GameObject EndGirlSliderPosition;
	public GameObject boySlider;
	public GameObject girlSlider;
	public GameObject boyButton;
	public GameObject girlButton;
	
	public UILabel resultLabel;
	public UILabel resultText;

	public UILabel userNameBoy;
	public UILabel userNameGirl;

	public UISprite countSprite;

	private controller cntrl;
	private bool fingerPrintBoyReady = false;
	private bool fingerPrintGirlReady = false;

	/// <summary>
	/// startButtonClicked and finalResult use this reference, so an object named "Controller" with
	/// a controller component must exist when this starts.
	/// </summary>
	void Start() {
		cntrl = GameObject.Find("Controller").GetComponent<controller>();
	}

	/// <summary>
	/// Both flags are cleared before the result starts, so one pair of finished fingerprints
	/// triggers the result sequence once rather than every frame.
	/// </summary>
	void Update() {
		if (fingerPrintBoyReady && fingerPrintGirlReady) {
			fingerPrintBoyReady = false;
			fingerPrintGirlReady = false;
			dontShowFingerPrintview();
			showResult();
		}
	}

	public void disableBoyInputCollider() {
		boyInput.GetComponent<BoxCollider>().enabled = false;

	}

	public void enableBoyInputCollider() {
		boyInput.GetComponent<BoxCollider>().enabled = true;
	}

	public void disableGirlInputCollider() {
		girlInput.GetComponent<BoxCollider>().enabled = false;      
	}
	
	public void enableGirlInputCollider() {
		girlInput.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Both names are lowercased first, so "Anna" and "anna" reach the controller identically.
	/// </summary>
	public void startButtonClicked(string a, string b) {
		cntrl.veryfyStartButtonEvent(a.ToLower(),b.ToLower());
	}

	public void showFingerprintView() {
		fingerprintView.SetActive(true);
		resertFingerPrintColliders ();
	}

	public void dontShowFingerPrintview() {
		resetFingerPrint();
		fingerprintView.SetActive(false);
	}

	public void setUserNames(string name1, string name2) {
		userNameBoy.text = name1;
		userNameGirl.text = name2;
	}

	/// <summary>
	/// The slider moves for 4 seconds while the coroutine first waits 5 seconds, so the sprite swap
	/// happens after the slide has finished.
	/// </summary>
	public void startBoyFingerPrint() {
		iTween.MoveTo(boySlider,EndBoySliderPosition.transform.position,4.0f);
		StartCoroutine(printBoyFingerPrint());
	}
	
	public void startGirlFingerprint() {
		iTween.MoveTo(girlSlider,EndGirlSliderPosition.transform.position,4.0f);
		StartCoroutine(printGirlFingerPrint());
	}

	public void showResult() {
		StartCoroutine(finalResult());
	}

	public void showResult(int result, string text) {
		resultLabel.text = string.Empty+result+" %";
		resultText.text = text;
	}

	public void resetInputViews() {
		enableBoyInputCollider();
		enableGirlInputCollider();
	}

	public void resetFingerPrint() {
		GameObject.Find("BoyFingerPrintButton").GetComponent<holdButtonBoy>().setFirstTime(true);
		GameObject.Find("GirlFingerPrintButton").GetComponent<holdButtonGirl>().setFirstTime(true);
	}

	public void resertFingerPrintColliders() {
		GameObject.Find("BoyFingerPrintButton").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("GirlFingerPrintButton").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Timing example: 5 s after the call the button becomes "fprint2" at 200x300, and 2 s later
	/// the ready flag is set, 7 s in total.
	/// </summary>
	private IEnumerator printBoyFingerPrint() {
		yield return new WaitForSeconds(5.0f);
		boyButton.GetComponent<UIButton>().normalSprite = "fprint2";
		boyButton.GetComponent<UISprite>().width = 200;
		boyButton.GetComponent<UISprite>().height = 300;
		yield return new WaitForSeconds(2.0f);	
		fingerPrintBoyReady = true;
	}

	private IEnumerator printGirlFingerPrint() {
		yield return new WaitForSeconds(5.0f);
		girlButton.GetComponent<UIButton>().normalSprite = "fprint1";
		girlButton.GetComponent<UISprite>().width = 200;
		girlButton.GetComponent<UISprite>().height = 300;
		yield return new WaitForSeconds(2.0f);	
		fingerPrintGirlReady = true;
	}

	/// <summary>
	/// Starting from 0, the fill grows 0.01 every 0.1 s, so it takes about 100 steps, roughly 10
	/// seconds, before cntrl.result() runs. The result then stays visible for 4 seconds before
	/// resetAll runs and the view hides.
	/// </summary>
	private IEnumerator finalResult() {
		resultView.SetActive(true);
		resultLabel.text = "Berechnung erfolgt...";
		while(countSprite.fillAmount < 1.0f) {
			countSprite.fillAmount += 0.01f;
			yield return new WaitForSeconds(0.1f);
		}
		Debug.Log("Start Final Result View");
		cntrl.result();
		yield return new WaitForSeconds(4.0f);
		resetAll();
		resultView.SetActive(false);
	}

	/// <summary>
	/// Re-enables the colliders that the flow turns off, restores the "button1" sprites, zeroes the
	/// progress fill and clears the result text, so the next run starts from scratch.
	/// </summary>
	public void resetAll() {
		resetInputViews();
		if (fingerprintView.activeInHierarchy) {
			fingerprintView.SetActive(false);
		}
		countSprite.fillAmount = 0.0f;
		GameObject.Find("StartButton").GetComponent<BoxCollider>().enabled = true;
		boyButton.GetComponent<BoxCollider>().enabled = true;
		girlButton.GetComponent<BoxCollider>().enabled = true;
		boyButton.GetComponent<UIButton>().normalSprite = "button1";
		girlButton.GetComponent<UIButton>().normalSprite = "button1";
		// A 0.01 s move snaps the sliders back to their start positions almost instantly.
		iTween.MoveTo(boySlider,StartBoySliderPosition.transform.position,0.01f);
		iTween.MoveTo(girlSlider,StartGirlSliderPosition.transform.position,0.01f);
		resultText.text = string.Empty;
	}

}
