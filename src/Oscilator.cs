/*
 * Holds CirclesStartPower, which is 1 by default, behind the Instance that Awake sets.
 */
using UnityEngine;

public class Oscilator : MonoBehaviour {

	public float CirclesStartPower = 1f;

	public static Oscilator Instance = null;

	void Awake () {
		Instance = this;
	}
}
