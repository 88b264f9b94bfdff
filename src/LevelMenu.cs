using UnityEngine;

public class LevelMenu : MonoBehaviour {

	public GameObject[] Planets;

	public static LevelMenu Instance = null;

	void Awake () {
		Instance = this;
	}

	// Shows the planets reached so far and hides the rest.
	public void loadPlanets () {
		for (int i = 0; i < Planets.Length; i++) {
			Planets [i].SetActive (i < StatsController.progress);
		}
	}
}
