using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{
    void Start() {
        // Swings 0.2 units below the start point and back; z is pinned at -1.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.2f, -1), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
    }
}
