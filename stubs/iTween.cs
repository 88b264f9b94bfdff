// Stand-in for the iTween tween plug-in: MoveTo moves an object to "position" over "time" seconds
// of the Scene clock, shaped by "easetype".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeInQuad }

	Vector3 from, to;
	float startTime, time;
	EaseType easeType;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.from = target.transform.position;
		tween.to = (Vector3)args ["position"];
		tween.time = (float)args ["time"];
		tween.easeType = (EaseType)args ["easetype"];
		tween.startTime = Scene.time;
	}

	void Update () {
		float t = Math.Min (1f, (Scene.time - startTime) / time);
		if (easeType == EaseType.easeInQuad) {
			t = t * t;
		}
		transform.position = new Vector3 (from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		// A finished tween leaves the object, so it no longer holds the position.
		if (t >= 1f) {
			gameObject.scripts.Remove (this);
		}
	}
}
