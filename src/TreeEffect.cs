/*
 * Blinks between two tk2d sprites once a second: each method shows one sprite, hides the other by
 * setting its alpha to zero, and schedules the other method with Invoke, so the two keep
 * alternating.
 */
using UnityEngine;

public class TreeEffect : MonoBehaviour {
    /// <summary>
    /// Both must be assigned and carry a tk2dSprite; Go1 is shown first.
    /// </summary>
    public GameObject Go1, Go2;
	// Use this for initialization
	void Start () {
        DoorOpenActive();
    }
    void DoorOpenActive()
    {
        Go1.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        Go2.GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0 );
        Invoke("DoorLeftActive",1);
    }
    void DoorLeftActive()
    {      
        Go2.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        Go1.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        Invoke("DoorOpenActive",1);
    }
    // Update is called once per frame
    void Update () {
	
	}
}
