/*
 * Deactivates and destroys its own game object time_destroy seconds after it starts.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	public int time_destroy;

	void Start () {
		Invoke ("Hide", time_destroy);
	}

	private void Hide()
	{
		Destroy ();
	}

	private void Destroy() {
		
		gameObject.SetActive (false);
		DestroyObject (gameObject);
	}
}
