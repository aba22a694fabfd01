using UnityEngine;

public class LoopRotate : MonoBehaviour
{

    void Start() {
        gameObject.transform.Rotate(new Vector3(0, 0, 0));
        // Spins toward z -1080 (three full turns) at speed 45 and repeats each loop.
        iTween.RotateTo(gameObject, iTween.Hash("z", -1080, "loopType", iTween.LoopType.loop, "speed",45, "easeType", iTween.EaseType.linear));

    }

    // Update is called once per frame
    void Update()
    {


    }
}
