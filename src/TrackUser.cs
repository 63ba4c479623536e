using UnityEngine;

public class TrackUser : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		// Google Analytics is a singleton
		// no need to call particular instance using Object.FindObjectOfType(typeof(GoogleAnalytics))
		// just use its reference: GoogleAnalytics.instance
		if (GoogleAnalytics.instance)
		{
			// Logs one screen view each time this starts, and is skipped when no GoogleAnalytics
			// instance exists.
			GoogleAnalytics.instance.LogScreen("Start Screen");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
