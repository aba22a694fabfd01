/*
 * Slides the object back and forth to a point 0.2 units right of its starting x in half-second
 * eased swings, with z held at -1.
 */
using UnityEngine;

public class LeftArrowEffect : MonoBehaviour
{
    void Start() {
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, -1), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
    }

    // Update is called once per frame
    void Update()
    {


    }
}
