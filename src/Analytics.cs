using UnityEngine;

public class Analytics : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Start runs once per instance, so each copy calls StartTracking.
		AndroidGoogleAnalytics.instance.StartTracking();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
