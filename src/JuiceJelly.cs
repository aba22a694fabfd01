/*
 * Gives the object an elastic jelly wobble. Start ping-pongs its scale toward 1 by 1 in 0.1-second
 * swings and names scaleeffect as the completion callback, which starts a second ping-pong toward
 * a 0.9 height.
 */
using UnityEngine;
public class JuiceJelly : MonoBehaviour
{
    void Start() {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong, "oncomplete", "scaleeffect", "oncompletetarget", gameObject));
    }
    void scaleeffect() {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 0.9f, "time", 0.1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
    }
    // Update is called once per frame
    void Update()
    {

    }
}
