/*
 * Logs a social click event and asks the SPFacebook singleton to log in. If it then reports being
 * logged in, it posts a fixed store link with a German title and description texts.
 */
using UnityEngine;

public class onClickFaceBook : MonoBehaviour {


	void OnClick() {
		GoogleAnalytics.instance.LogEvent("Social", "Facebook Clicked");
		SA_Singleton<SPFacebook>.instance.Login();
		if(!SA_Singleton<SPFacebook>.instance.IsLoggedIn) {
			SA_Singleton<SPFacebook>.instance.Login();
		} else {
			SA_Singleton<SPFacebook>.instance.Post(string.Empty,"https://play.google.com/store/apps/details?id=com.example.app","Liebestester 2015","Wolltest du immer schon wissen ob die Person, die du liebst, dich auch liebt?","Jetzt KOSTENLOS auf GOOGLE PLAY","http://images.example/icon_256.png",string.Empty,string.Empty,string.Empty);
		}
	}
}
