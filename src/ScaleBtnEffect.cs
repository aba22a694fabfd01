/*
 * Makes a button pulse by ping-ponging its scale to 1.1 on x and y in half-second elastic swings.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
    
    void Start () {
        iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y", 1.1f, "time",0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong ));
	}
}
