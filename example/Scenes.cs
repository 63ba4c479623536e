/*
 * Stands in for the scene files. Each Build method creates the named objects a scene needs and
 * wires their fields, and Follow runs the right one once per level load, with built holding the
 * name already built. Run and Press advance the frame loop and call Follow after each frame. A
 * level that a script loads during a frame is therefore built before the next frame or lookup.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the host's part: builds in code the objects that each scene holds, with the names and fields that
/// the scripts look up, runs frames, and builds the next scene when a frame has loaded it.
/// </summary>
public static class Scenes {
	public const string Start = "LiebesTesterStart", Classic = "LiebestestClassic", Fingerprint = "LiebestestFingerPrint", Sign = "LiebestestSternzeichen";
	static string built;

	/// <summary>
	/// Starts the game afresh in the named scene.
	/// </summary>
	public static void Open(string name) {
		// The quit flag is cleared so that a quit from an earlier run does not make Run stop at
		// once.
		Application.hasQuit = false;
		// Forgetting the built name makes Follow rebuild even when the same level is loaded again,
		// as when a test reopens the start scene. The load has already destroyed the old objects.
		built = null;
		Application.LoadLevel(name);
		Follow();
	}

	/// <summary>
	/// Builds the level last loaded, unless it stands already. Of the sign scene, only its back key is here.
	/// </summary>
	public static void Follow() {
		if (Application.loadedLevelName == built) return;
		built = Application.loadedLevelName;
		Console.WriteLine("-- scene " + built);
		if (built == Start) BuildStart();
		if (built == Classic) BuildClassic();
		if (built == Fingerprint) BuildFingerprint();
		if (built == Sign) Add<goToStartScene>("Back");
	}

	public static void Run(float seconds) {
		// The end is measured in game time: Run(0.1f) gives 100 ms, which is five frames of 20 ms.
		// The loop stops early once a script has quit.
		for (long end = Engine.time + (long)(seconds * 1000); Engine.time < end && !Application.hasQuit; ) {
			Engine.Frame();
			Follow();
		}
	}

	public static void Press(KeyCode key) {
		// Follow here builds whatever level the key loaded, such as the start scene after the back
		// key.
		Engine.Press(key);
		Follow();
	}

	/// <summary>
	/// NGUI hits enabled colliders alone: the press reaches the pad only while its collider is on.
	/// </summary>
	public static bool Press(GameObject pad) {
		if (!pad.GetComponent<BoxCollider>().enabled) return false;
		pad.SendMessage("OnPress");
		return true;
	}

	public static T Find<T>(string name) {
		// GameObject.Find skips inactive objects and returns null when nothing matches, so this
		// throws for a name that is hidden or absent.
		return GameObject.Find(name).GetComponent<T>();
	}

	static void BuildStart() {
		// Added first, so GoogleAnalytics.instance is already set when each later component's
		// Awake runs. Its Start also comes first in each frame, since frames visit objects in
		// creation order.
		Add<GoogleAnalytics>("GoogleAnalytics");
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AerServ.handleButtonClick>();
		menu.AddComponent<TrackUser>();
		menu.AddComponent<Analytics>();
		menu.AddComponent<socialInit>();
		menu.AddComponent<exitApplication>();
		moveButtons buttons = Add<moveButtons>("MoveButtons");
		buttons.buttons = new[] { At("ClassicButton", -600, 100), At("FingerPrintButton", 600, -100) };
		buttons.posClassic = At("PosClassic", 0, 100);
		buttons.posFingerPrint = At("PosFingerPrint", 0, -100);
		moveBoyandGirl figures = Add<moveBoyandGirl>("MoveBoyAndGirl");
		figures.boy = At("Boy", -900, -300);
		figures.girl = At("Girl", 900, -300);
		figures.posBoy = At("PosBoy", -300, -300);
		figures.posGirl = At("PosGirl", 300, -300);
		Add<onClickFaceBook>("FacebookButton").gameObject.AddComponent<BoxCollider>();
		onClickWhatsapp whatsapp = Add<onClickWhatsapp>("WhatsAppButton");
		whatsapp.gameObject.AddComponent<BoxCollider>();
		whatsapp.ImageToShare = new Texture2D(256, 256);
	}

	static void BuildClassic() {
		calculateClassicResult test = Add<calculateClassicResult>("ClassicTest");
		test.showResult = new GameObject("ResultPanel");
		test.countSprite = Add<UISprite>("CountSprite", test.showResult);
		test.resultLabel = Add<UILabel>("ResultLabel", test.showResult);
		test.textLabel = Add<UILabel>("TextLabel", test.showResult);
		// The panel is deactivated after its children are added. While it is off, its children are
		// hidden from Find and their scripts get no Start or Update, because activeInHierarchy
		// follows the parent.
		test.showResult.SetActive(false);
		Add<goToStartScene>("Back");
	}

	static void BuildFingerprint() {
		Add<controller>("Controller");
		view v = Add<view>("View");
		v.boyInput = Add<BoxCollider>("BoyInput").gameObject;
		v.girlInput = Add<BoxCollider>("GirlInput").gameObject;
		Add<BoxCollider>("StartButton");
		v.fingerprintView = new GameObject("FingerprintView");
		v.boyButton = Pad<holdButtonBoy>("BoyFingerPrintButton", v.fingerprintView);
		v.girlButton = Pad<holdButtonGirl>("GirlFingerPrintButton", v.fingerprintView);
		v.fingerprintView.SetActive(false);
		v.StartBoySliderPosition = At("StartBoySlider", -300, -400);
		v.EndBoySliderPosition = At("EndBoySlider", -300, 400);
		v.StartGirlSliderPosition = At("StartGirlSlider", 300, -400);
		v.EndGirlSliderPosition = At("EndGirlSlider", 300, 400);
		v.boySlider = At("BoySlider", -300, -400);
		v.girlSlider = At("GirlSlider", 300, -400);
		v.resultView = new GameObject("ResultView");
		v.resultLabel = Add<UILabel>("ResultLabel", v.resultView);
		v.resultText = Add<UILabel>("ResultText", v.resultView);
		v.countSprite = Add<UISprite>("CountSprite", v.resultView);
		v.resultView.SetActive(false);
		v.userNameBoy = Add<UILabel>("UserNameBoy");
		v.userNameGirl = Add<UILabel>("UserNameGirl");
		Add<goToStartScene>("Back");
	}

	static GameObject Pad<T>(string name, GameObject parent) where T : Component, new() {
		GameObject pad = Add<T>(name, parent).gameObject;
		pad.AddComponent<BoxCollider>();
		// The tests expect this sprite name to come back after the fingerprint test resets.
		pad.AddComponent<UIButton>().normalSprite = "button1";
		pad.AddComponent<UISprite>();
		return pad;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
		GameObject go = new GameObject(name);
		// Parenting ties activeInHierarchy to the parent, which is what hides a panel's children.
		if (parent != null) go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	static GameObject At(string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}
}
