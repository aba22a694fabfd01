/*
 * Calling endscene bounces the object named next to (8.91, -1.14) over one second, naming
 * nexteffect on this object as the completion callback, and plays the audio sources on the objects
 * named task5 and task4.
 */
using UnityEngine;

public class scenefinish : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	public void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.91f,"y",-1.14f,"time",1f ,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		GameObject.Find ("task5").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
	}
	void nexteffect()
	{
		
	}
	void next()
	{
		
		

	}
	// Update is called once per frame
	void Update () {
		
	}
}
