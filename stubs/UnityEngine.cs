// Stand-in for the Unity engine (the host, not rebuilt): the members that src/ calls, and Engine, the
// stand-in's own frame loop with simulated game time, through which the host runs frames and presses keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;
	internal bool destroyed;

	// As in Unity, a destroyed object counts as null.
	public static implicit operator bool(Object o) {
		return o != null && !o.destroyed;
	}
}

public class GameObject : Object {
	internal List<Component> components = new List<Component>();
	public Transform transform;
	public bool activeSelf = true;

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.scene.Add(this);
	}

	public bool activeInHierarchy {
		get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public static GameObject Find(string name) {
		return Engine.scene.Find(go => go.name == name && go.activeInHierarchy);
	}

	public T AddComponent<T>() where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		component.Call("Awake");
		return component;
	}

	public T GetComponent<T>() {
		foreach (Component c in components) {
			if (c is T found) return found;
		}
		return default(T);
	}

	public void SetActive(bool value) {
		activeSelf = value;
	}

	// Calls the named method, public or not, on each component that has it.
	public void SendMessage(string method) {
		foreach (Component c in components.ToArray()) c.Call(method);
	}
}

public class Component : Object {
	public GameObject gameObject;

	public Transform transform {
		get { return gameObject.transform; }
	}

	public T GetComponent<T>() {
		return gameObject.GetComponent<T>();
	}

	internal void Call(string method) {
		MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (m != null) m.Invoke(this, null);
	}
}

public class Transform : Component {
	public Vector3 position;
	public Transform parent;
}

public class BoxCollider : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Component {
	internal bool started;

	// Runs the coroutine up to its first yield; Engine resumes it on later frames.
	public void StartCoroutine(IEnumerator routine) {
		Engine.Resume(routine);
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public override string ToString() {
		return "(" + x + ", " + y + ", " + z + ")";
	}
}

public class WaitForSeconds {
	internal long ms;

	public WaitForSeconds(float seconds) {
		ms = (long)Math.Round(seconds * 1000);
	}
}

public class Texture2D : Object {
	public Texture2D(int width, int height) {
	}
}

public enum KeyCode { None, Escape }

public static class Input {
	internal static KeyCode down;

	public static bool GetKeyDown(KeyCode key) {
		return key == down;
	}
}

public static class Debug {
	public static void Log(object message) {
		Console.WriteLine(message);
	}
}

public static class Application {
	public static string loadedLevelName;
	// Set by Quit; the host reads it to end the game.
	public static bool hasQuit;

	// The objects of the scene before are destroyed at once and skipped for the rest of the frame.
	public static void LoadLevel(string name) {
		foreach (GameObject go in Engine.scene) {
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
		}
		Engine.scene = new List<GameObject>();
		Engine.routines.Clear();
		loadedLevelName = name;
	}

	public static void Quit() {
		hasQuit = true;
	}
}

// Not Unity API: the frame loop that the host drives. Game time advances a fixed step a frame, with no
// real waiting.
public static class Engine {
	public const long step = 20;
	public static long time;
	internal static List<GameObject> scene = new List<GameObject>();
	// Each waiting coroutine with the game time at which it is due.
	internal static Dictionary<IEnumerator, long> routines = new Dictionary<IEnumerator, long>();

	// Start once for each component before its first Update, then Update, then the coroutines that are due.
	public static void Frame() {
		time += step;
		foreach (string method in new[] { "Start", "Update" }) {
			foreach (GameObject go in scene.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !go.activeInHierarchy || go.destroyed || b.started != (method == "Update")) continue;
					b.started = true;
					b.Call(method);
				}
			}
		}
		foreach (IEnumerator routine in new List<IEnumerator>(routines.Keys)) {
			if (routines.TryGetValue(routine, out long due) && due <= time) Resume(routine);
		}
	}

	// One frame with the key down.
	public static void Press(KeyCode key) {
		Input.down = key;
		Frame();
		Input.down = KeyCode.None;
	}

	// Runs the routine to its next yield and notes when it is due again, or drops it when it has ended.
	internal static void Resume(IEnumerator routine) {
		if (!routine.MoveNext()) {
			routines.Remove(routine);
			return;
		}
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		routines[routine] = time + (wait != null ? wait.ms : 1);
	}
}
}
