/*
 * Holds the player's bonus_power and bonus_hp levels behind the Instance that Awake sets.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public int bonus_power;
	public int bonus_hp;

	public static PlayerController Instance = null;

	void Awake () {
		Instance = this;
	}
}
