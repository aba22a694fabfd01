using UnityEngine;

public class MoveTo : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Moves target to X,Y after delaytime, then calls oncompletefunction on oncompletetarget; z
	/// keeps its value.
	/// </summary>
	public void Moveto(GameObject target,float X,float Y,float time,float delaytime,iTween.EaseType easingEffect,string oncompletefunction,GameObject oncompletetarget)
	{
		iTween.MoveTo	(target, iTween.Hash("x",X,"y", Y, "time", time, "delay", delaytime, "easetype",easingEffect,"oncomplete", oncompletefunction, "oncompletetarget", oncompletetarget));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
