using UnityEngine;

public class SkillPoint : MonoBehaviour {

	public GameObject filled_sprite;
	public GameObject empty_sprite;
	public bool image_bar;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void fillPoint()
	{
		filled_sprite.SetActive (true);
		// Only image bars toggle the empty sprite; other bars just show or hide the filled one.
		if (image_bar) {
			empty_sprite.SetActive (false);
		}
	}

	public void emptyPoint()
	{
		filled_sprite.SetActive (false);
		if (image_bar) {
			empty_sprite.SetActive (true);
		}
	}
}
