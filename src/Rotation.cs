using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts tilted 5 degrees before the spin.
		gameObject.transform.Rotate(new Vector3(0,0,5));
		// A single spring-eased spin toward z -15000 at speed 20, with no loop.
		iTween.RotateTo(gameObject, iTween.Hash("z",-15000, "speed",20 ,"easeType", iTween.EaseType.spring));

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
