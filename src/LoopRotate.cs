using UnityEngine;

public class LoopRotate : MonoBehaviour
{

    void Start() {
        gameObject.transform.Rotate(new Vector3(0, 0, 0));
        // Spins three full turns (z -1080) at speed 45 and repeats each loop.
        iTween.RotateBy(gameObject, iTween.Hash("z", -3, "loopType", iTween.LoopType.loop, "speed",45, "easeType", iTween.EaseType.linear));

    }

    // Update is called once per frame
    void Update()
    {


    }
}
