/*
 * Drives one scripted pass through the game. It opens the start scene, runs frames, and works each
 * scene by calling its scripts and pressing pads and keys, printing what a player would see. After
 * each call that can load a level, Follow or Press builds the new scene before anything in it is
 * looked up.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays every job once, as a player would, with the two names given.
/// </summary>
public static class Program {
	public static void Main(string[] args) {
		string name1 = args.Length > 0 ? args[0] : "ab", name2 = args.Length > 1 ? args[1] : "c";
		Scenes.Open(Scenes.Start);
		// This is 4.5 s, or 225 frames of 20 ms, which is past the 4.1 s the tests allow for the
		// buttons and figures to reach their markers.
		Scenes.Run(4.5f);
		foreach (string name in new[] { "ClassicButton", "FingerPrintButton", "Boy", "Girl" }) {
			Console.WriteLine(name + " at " + GameObject.Find(name).transform.position);
		}
		Console.WriteLine("-- tap Facebook");
		GameObject.Find("FacebookButton").SendMessage("OnClick");
		Console.WriteLine("-- tap WhatsApp");
		GameObject.Find("WhatsAppButton").SendMessage("OnClick");

		Console.WriteLine("-- tap Classic");
		Menu().goToClassicScene();
		Scenes.Follow();
		calculateClassicResult classic = Scenes.Find<calculateClassicResult>("ClassicTest");
		classic.checkInput(name1, name2);
		if (!classic.showResult.activeSelf) Console.WriteLine("The classic test does not start.");
		// The tests expect the result near 10.2 s and the panel hidden again 5 s later, so the
		// next line should print False.
		Scenes.Run(16);
		Console.WriteLine("Result panel shown: " + classic.showResult.activeSelf);
		Console.WriteLine("-- back");
		Scenes.Press(KeyCode.Escape);

		Console.WriteLine("-- tap Fingerprint");
		Menu().goToFingerPrintScene();
		Scenes.Follow();
		// A short run lets the scene's Start methods run before the start button is clicked.
		Scenes.Run(0.1f);
		view v = Scenes.Find<view>("View");
		v.startButtonClicked(name1, name2);
		if (v.fingerprintView.activeSelf) {
			Console.WriteLine("Fingerprint view open; both press their pads");
			Scenes.Press(v.boyButton);
			Scenes.Press(v.girlButton);
			// The tests expect False here, because after its first press the pad's collider is
			// off.
			Console.WriteLine("Boy's pad takes another press: " + Scenes.Press(v.boyButton));
			Scenes.Run(6);
			Console.WriteLine("Pads show " + v.boyButton.GetComponent<UIButton>().normalSprite + " and " + v.girlButton.GetComponent<UIButton>().normalSprite + ", sliders at " + v.boySlider.transform.position + " and " + v.girlSlider.transform.position);
			// This ends 24 s after the start, which is past the 21.5 s by which the tests expect
			// everything to be reset.
			Scenes.Run(18);
			Console.WriteLine("After the reset: pads show " + v.boyButton.GetComponent<UIButton>().normalSprite + ", sliders at " + v.boySlider.transform.position + ", inputs open: " + v.boyInput.GetComponent<BoxCollider>().enabled);
		} else {
			Console.WriteLine("The fingerprint test does not start.");
		}
		Console.WriteLine("-- back");
		Scenes.Press(KeyCode.Escape);

		Console.WriteLine("-- tap Sign");
		Menu().goToSignScene();
		Scenes.Follow();
		Console.WriteLine("-- back");
		Scenes.Press(KeyCode.Escape);
		Console.WriteLine("-- back");
		Scenes.Press(KeyCode.Escape);
		if (Application.hasQuit) Console.WriteLine("The game quits.");
	}

	/// <summary>
	/// The menu is looked up afresh each time, because every level load destroys the Menu object
	/// that was there before.
	/// </summary>
	static AerServ.handleButtonClick Menu() {
		return Scenes.Find<AerServ.handleButtonClick>("Menu");
	}
}
