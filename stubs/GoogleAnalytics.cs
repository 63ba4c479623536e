// Stand-in for the Google Analytics plugin (a service, not rebuilt): it keeps and prints each hit instead of
// sending it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics instance;
	public List<string> hits = new List<string>();

	void Awake() {
		instance = this;
	}

	public void LogScreen(string name) {
		Keep(name);
	}

	public void LogEvent(string category, string action) {
		Keep(category + "/" + action);
	}

	void Keep(string hit) {
		hits.Add(hit);
		Console.WriteLine("Analytics: " + hit);
	}
}

public class AndroidGoogleAnalytics {
	static AndroidGoogleAnalytics made;
	public int starts;

	public static AndroidGoogleAnalytics instance {
		get { return made ?? (made = new AndroidGoogleAnalytics()); }
	}

	public void StartTracking() {
		starts++;
		Console.WriteLine("Analytics: tracking started");
	}
}
