/*
 * Passes the level given to setMissile on to MissileBar.setProgress. Awake registers Instance.
 */
using UnityEngine;

public class Interface : MonoBehaviour {

	public SkillBar MissileBar;

	public static Interface Instance = null;

	void Awake () {
		Instance = this;
	}

	public void setMissile (int level) {
		MissileBar.setProgress (level);
	}
}
