/*
 * Plays each job end to end. Each test opens a scene through Scenes, drives it by calling scripts
 * and pressing pads or keys, and runs frames of game time. It then asserts on labels, positions,
 * colliders and the hits, posts and shares the plugins record. Open destroys the scene, but
 * statics such as GoogleAnalytics.instance and the share fields outlive it, so some checks read
 * state kept from before a load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, through the scenes that example/ builds and the stand-in's frame loop.
/// </summary>
public class JobTests {
	const string Top = "Hauptgewinn! Sofort heiraten! ;-)";
	const string Store = "https://play.google.com/store/apps/details?id=com.example.app";

	[Fact]
	public void StartScreenLogsAndOpensTheTests() {
		Scenes.Open(Scenes.Start);
		// These frames let the start screen's Start methods run before the menu is used.
		Scenes.Run(0.1f);
		AerServ.handleButtonClick menu = Scenes.Find<AerServ.handleButtonClick>("Menu");
		// Follow is not called here, so Scenes builds no new scene and GoogleAnalytics.instance
		// stays the start screen's. The assertion below reads that one list.
		menu.goToClassicScene();
		Assert.Equal(Scenes.Classic, Application.loadedLevelName);
		menu.goToFingerPrintScene();
		Assert.Equal(Scenes.Fingerprint, Application.loadedLevelName);
		menu.goToSignScene();
		Assert.Equal(Scenes.Sign, Application.loadedLevelName);
		Assert.Equal(new[] { "Start Screen", "App/App Started", "Start Screen", "App/Classic Started", "App/Fingerprint Started" }, GoogleAnalytics.instance.hits);
	}

	[Fact]
	public void TrackingLogsTheScreenOnlyWithAnalyticsAndStartsOnce() {
		Scenes.Open(Scenes.Start);
		// AndroidGoogleAnalytics keeps one instance for the whole run, so the count is compared
		// with its value from just before this start screen's frames.
		int starts = AndroidGoogleAnalytics.instance.starts;
		Scenes.Run(0.1f);
		GoogleAnalytics analytics = GoogleAnalytics.instance;
		Assert.Equal(2, analytics.hits.Count(hit => hit == "Start Screen"));
		Assert.Equal(starts + 1, AndroidGoogleAnalytics.instance.starts);
		Scenes.Open(Scenes.Classic);
		// The classic scene holds no GoogleAnalytics. The test expects a tracker there to add no
		// hit, leaving only the 3 from the start screen.
		new GameObject("Tracker").AddComponent<TrackUser>();
		Scenes.Run(0.1f);
		Assert.Equal(3, analytics.hits.Count);
	}

	[Fact]
	public void ButtonsAndFiguresSlideToTheirMarkers() {
		Scenes.Open(Scenes.Start);
		moveButtons buttons = Scenes.Find<moveButtons>("MoveButtons");
		moveBoyandGirl figures = Scenes.Find<moveBoyandGirl>("MoveBoyAndGirl");
		GameObject[] movers = { buttons.buttons[0], buttons.buttons[1], figures.boy, figures.girl };
		Vector3[] markers = { buttons.posClassic.transform.position, buttons.posFingerPrint.transform.position, figures.posBoy.transform.position, figures.posGirl.transform.position };
		Scenes.Run(4.1f);
		Assert.Equal(markers, movers.Select(mover => mover.transform.position));
	}

	[Fact]
	public void ClassicTestCountsShowsTheResultAndHides() {
		calculateClassicResult test = OpenClassic();
		// The placeholder text is rejected, so the result panel stays hidden.
		test.checkInput("Hier eingeben", "c");
		Assert.False(test.showResult.activeSelf);
		test.checkInput("ab", "c");
		Assert.Equal("berechne..", test.resultLabel.text);
		// The result is expected between 9.8 s and 10.2 s after the click, and 5 s later the panel
		// is hidden again.
		Scenes.Run(9.8f);
		Assert.Equal("berechne..", test.resultLabel.text);
		Scenes.Run(0.4f);
		Assert.Equal("94%", test.resultLabel.text);
		Assert.Equal(Top, test.textLabel.text);
		Scenes.Run(5);
		Assert.False(test.showResult.activeSelf);
	}

	[Fact]
	public void ClassicVerdictChangesAtTheBandEdge() {
		// The two pairs differ by one letter and land on either side of a verdict band edge.
		Assert.Equal("Vergiss es, ehrlich!", ClassicVerdict("a", "p"));
		Assert.Equal("Uiuiuiui... nicht gut", ClassicVerdict("a", "q"));
	}

	[Fact]
	public void FingerprintTestScansCountsAndResets() {
		Scenes.Open(Scenes.Fingerprint);
		Scenes.Run(0.1f);
		view v = Scenes.Find<view>("View");
		v.startButtonClicked("", "c");
		Assert.False(v.fingerprintView.activeSelf);
		// Upper-case input is expected back in lower case on the name labels.
		v.startButtonClicked("AB", "c");
		Assert.False(v.boyInput.GetComponent<BoxCollider>().enabled || v.girlInput.GetComponent<BoxCollider>().enabled);
		Assert.Equal("ab c", v.userNameBoy.text + " " + v.userNameGirl.text);
		Assert.True(Scenes.Press(v.boyButton) && Scenes.Press(v.girlButton));
		// After its first press the boy's pad collider is off, so a second press does not reach
		// it.
		Assert.False(Scenes.Press(v.boyButton));
		Scenes.Run(6);
		Assert.Equal(v.EndBoySliderPosition.transform.position, v.boySlider.transform.position);
		Assert.Equal("fprint1", v.girlButton.GetComponent<UIButton>().normalSprite);
		// The result is expected by 17.5 s after the click. By 21.5 s the inputs, pads, views and
		// sliders should be back as they were before the start.
		Scenes.Run(11.5f);
		Assert.Equal("96 %", v.resultLabel.text);
		Assert.Equal(Top, v.resultText.text);
		Scenes.Run(4);
		Assert.True(v.boyInput.GetComponent<BoxCollider>().enabled && v.girlInput.GetComponent<BoxCollider>().enabled);
		Assert.True(v.boyButton.GetComponent<BoxCollider>().enabled && v.girlButton.GetComponent<BoxCollider>().enabled);
		Assert.Equal("button1 button1", v.boyButton.GetComponent<UIButton>().normalSprite + " " + v.girlButton.GetComponent<UIButton>().normalSprite);
		Assert.False(v.fingerprintView.activeSelf || v.resultView.activeSelf);
		Assert.Equal(v.StartGirlSliderPosition.transform.position, v.girlSlider.transform.position);
	}

	[Fact]
	public void BackKeyQuitsTheStartScreenAndLeavesATest() {
		Scenes.Open(Scenes.Start);
		Scenes.Press(KeyCode.Escape);
		Assert.True(Application.hasQuit);
		// Open clears the quit flag that the press above set, so frames run again in the classic
		// scene. Its back key is expected to load the start scene.
		OpenClassic();
		Scenes.Press(KeyCode.Escape);
		Assert.Equal(Scenes.Start, Application.loadedLevelName);
	}

	[Fact]
	public void FacebookButtonLogsInAndPostsTheStoreLink() {
		Scenes.Open(Scenes.Start);
		Scenes.Run(0.1f);
		SPFacebook facebook = SA_Singleton<SPFacebook>.instance;
		Assert.True(facebook.initialised);
		GameObject.Find("FacebookButton").SendMessage("OnClick");
		Assert.Equal("Social/Facebook Clicked", GoogleAnalytics.instance.hits.Last());
		Assert.True(facebook.IsLoggedIn);
		// Exactly one post is expected, with the store link in its second field.
		Assert.Equal(Store, facebook.posts.Single()[1]);
	}

	[Fact]
	public void WhatsAppButtonSharesTitleMessageAndLinkWithTheImage() {
		Scenes.Open(Scenes.Start);
		GameObject button = GameObject.Find("WhatsAppButton");
		button.SendMessage("OnClick");
		Assert.Equal("Social/WhatsApp Clicked", GoogleAnalytics.instance.hits.Last());
		Assert.Equal("Liebestester 2015\nWolltest du immer schon wissen ob die Person, die du liebst, dich auch liebt?\n" + Store, AndroidSocialGate.message);
		Assert.Equal("whatsapp", AndroidSocialGate.packageName);
		Assert.Same(button.GetComponent<onClickWhatsapp>().ImageToShare, AndroidSocialGate.texture);
	}

	static calculateClassicResult OpenClassic() {
		Scenes.Open(Scenes.Classic);
		// The short run lets the classic scene's Start methods run before checkInput is called.
		Scenes.Run(0.1f);
		return Scenes.Find<calculateClassicResult>("ClassicTest");
	}

	static string ClassicVerdict(string name1, string name2) {
		calculateClassicResult test = OpenClassic();
		test.checkInput(name1, name2);
		Scenes.Run(10.2f);
		return test.textLabel.text;
	}
}
