/*
 * Swings the object like a gauge needle: it first rotates by -5 degrees about z, then ping-pongs
 * linearly to z 5 in 0.7-second sweeps.
 */
using UnityEngine;

public class niddle : MonoBehaviour
{

    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, -5));
        iTween.RotateTo(gameObject, iTween.Hash("z", 5, "loopType", iTween.LoopType.pingPong, "time", 0.7f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {


    }
}
