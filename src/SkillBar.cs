using UnityEngine;

public class SkillBar: MonoBehaviour {

	public GameObject[] PointBar;

	// Use this for initialization
	void Start () {
	        
	}
	    
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Fills the first p of five points and empties the rest; PointBar needs five entries.
	/// </summary>
	public void setProgress(int p) {
		for (int i = 0; i < 5; i++) {
			if (i < p) {
				PointBar [i].SendMessage ("fillPoint");
			} else {
				PointBar [i].SendMessage ("emptyPoint");
			}
		}
	}
}
