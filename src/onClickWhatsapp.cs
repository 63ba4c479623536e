/*
 * On click, logs a WhatsApp analytics event and opens the Android share intent with a fixed title,
 * message and store link, plus an optional image set in the inspector.
 */
using UnityEngine;

public class onClickWhatsapp : MonoBehaviour {

	public Texture2D ImageToShare;
	private string title = "Liebestester 2015";
	private string message = "Wolltest du immer schon wissen ob die Person, die du liebst, dich auch liebt?";
	private string url = "https://play.google.com/store/apps/details?id=com.example.app";


	void OnClick() {
		GoogleAnalytics.instance.LogEvent("Social", "WhatsApp Clicked");
		// Example: the shared text is the title, the message and the url, each on its own line,
		// and it is sent to the "whatsapp" target.
		AndroidSocialGate.StartShareIntent(title,title+"\n"+message+"\n"+url,ImageToShare, "whatsapp");
	}
}
