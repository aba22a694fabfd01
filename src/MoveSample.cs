/*
 * Ping-pongs the object 2 units along x with an exponential ease, after a 0.1-second delay.
 */
using UnityEngine;

public class MoveSample : MonoBehaviour {
	
	void Start () {
		iTween.MoveBy(gameObject,iTween.Hash("x", 2, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 0.1));
	}
}
