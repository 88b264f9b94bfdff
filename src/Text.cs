/*
 * Destroys its own game object time_destroy seconds after the component starts.
 */
using UnityEngine;

public class Text : MonoBehaviour {
	public int time_destroy;
	
	void Start () {
		Invoke ("Hide", time_destroy);
	}
	
	private void Hide()
	{
		Destroy ();
	}
	
	private void Destroy() {
		DestroyObject (gameObject);
	}
}
