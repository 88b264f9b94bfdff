/*
 * Keeps the bonuses in play in one list behind Instance, which Awake sets. getPowerUp hands back
 * that same list.
 */
using UnityEngine;
using System.Collections.Generic;

public class BarController : MonoBehaviour {

	public List<BonusType> PowerUps = new List<BonusType> ();

	public static BarController Instance = null;

	void Awake () {
		Instance = this;
	}

	public List<BonusType> getPowerUp () {
		return PowerUps;
	}
}
