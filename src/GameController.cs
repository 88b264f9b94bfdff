using UnityEngine;

public class GameController : MonoBehaviour {

	public static GameController Instance = null;

	void Awake () {
		Instance = this;
	}

	// Brings what is in play back in line with the saved progress, gold and upgrades.
	public void cleanComponents () {
		StatsController.Instance.LoadProgress ();
		StatsController.Instance.Load ();
	}
}
