/*
 * Registers the Earth as Instance. FinalCollapse logs and then deactivates the Earth object.
 */
using UnityEngine;

public class EarthController : MonoBehaviour {

	public static EarthController Instance = null;

	void Awake () {
		Instance = this;
	}

	public void FinalCollapse () {
		Debug.Log ("Earth collapsed");
		gameObject.SetActive (false);
	}
}
