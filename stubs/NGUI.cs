// Stand-in for NGUI (outside code): the widget members that src/ sets. A label prints its text when it
// changes, as the player would see it.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour {
	string shown;

	public string text {
		get { return shown; }
		set {
			if (value != shown) Console.WriteLine(gameObject.name + ": " + value);
			shown = value;
		}
	}
}

public class UISprite : MonoBehaviour {
	public float fillAmount;
	public int width, height;
}

public class UIButton : MonoBehaviour {
	public string normalSprite;
}
