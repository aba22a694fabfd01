/*
 * Rocks the object back and forth by a quarter turn about x, with an overshooting ease, after a
 * 0.4-second delay.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour {
	
	void Start () {
		iTween.RotateBy(gameObject,iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
