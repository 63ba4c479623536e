/*
 * Start logs a screen view and an app-start event, and each public handler loads one scene by
 * name. The classic and fingerprint handlers log an event before loading.
 */
namespace AerServ{
using UnityEngine;

public class handleButtonClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start skips both log calls when no analytics instance exists.
		if(GoogleAnalytics.instance)
			{
				GoogleAnalytics.instance.LogScreen("Start Screen");
				GoogleAnalytics.instance.LogEvent("App", "App Started");
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void goToClassicScene()
	{
		GoogleAnalytics.instance.LogEvent("App", "Classic Started");
		Application.LoadLevel("LiebestestClassic");
	}
	
	public void goToFingerPrintScene()
	{
		GoogleAnalytics.instance.LogEvent("App", "Fingerprint Started");
	
		Application.LoadLevel("LiebestestFingerPrint");
	}
	
	public void goToSignScene()
	{
		Application.LoadLevel("LiebestestSternzeichen");
	}

}
}
