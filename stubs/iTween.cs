// Stand-in for iTween (outside code): MoveTo slides an object's position to a point over game time, a step
// each frame, ending exactly there. A new move of the same object replaces the one before.
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float seconds, elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.seconds = time;
		tween.elapsed = 0;
	}

	void Update() {
		if (elapsed >= seconds) return;
		elapsed += Engine.step / 1000f;
		float t = elapsed >= seconds ? 1 : elapsed / seconds;
		transform.position = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
	}
}
