// Stand-ins for the Facebook sign-in plugin and the Android share sheet (services and a device, not rebuilt):
// the user accepts every login, and posts and shares are kept and printed instead of sent.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> where T : MonoBehaviour, new() {
	static T made;

	public static T instance {
		get {
			if (!made) made = new GameObject(typeof(T).Name).AddComponent<T>();
			return made;
		}
	}
}

public class SPFacebook : MonoBehaviour {
	public bool initialised;
	public List<string[]> posts = new List<string[]>();

	public bool IsLoggedIn { get; private set; }

	public void Init() {
		initialised = true;
		Console.WriteLine("Facebook: initialised");
	}

	public void Login() {
		IsLoggedIn = true;
		Console.WriteLine("Facebook: logged in");
	}

	public void Post(string toId, string link, string name, string caption, string description, string picture, string actionName, string actionLink, string reference) {
		posts.Add(new[] { toId, link, name, caption, description, picture, actionName, actionLink, reference });
		Console.WriteLine("Facebook post: " + name + " | " + caption + " | " + description + " | " + link + " | " + picture);
	}
}

public static class AndroidSocialGate {
	public static string caption, message, packageName;
	public static Texture2D texture;

	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern) {
		AndroidSocialGate.caption = caption;
		AndroidSocialGate.message = message;
		AndroidSocialGate.texture = texture;
		packageName = packageNamePattern;
		Console.WriteLine("Share to " + packageNamePattern + " (" + caption + ", with image):\n" + message);
	}
}
