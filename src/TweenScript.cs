/*
 * Starts an iTween move of this object to Target over MoveTime seconds, using TweenType easing,
 * once at start.
 */
using UnityEngine;
using System.Collections;

public class TweenScript : MonoBehaviour {
	
	public Vector3 Target;
	public float MoveTime;
	public iTween.EaseType TweenType;
	
	// Use this for initialization
	void Start () {
		
		Hashtable tweenOptions  = iTween.Hash("position",Target,"time",MoveTime,"easetype",TweenType);
		iTween.MoveTo(gameObject,tweenOptions);
	}
}
