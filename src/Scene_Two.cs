/*
 * Runs a fixed sequence of stages. In each stage an object tweened to a set point fades or clears
 * its paired target sprite while its trigger stays over it. When a target is done, the branch
 * swaps indicator sprites and moves or reveals the next object. Stages therefore complete in
 * order: Greendril, pupel_gun, pupel_gun2, steer, seat, headlight, headlightsmall, then pump. The
 * last stage schedules inwokcl, which tweens "nxtbtn" in, and btnnxt loads Scene3. Every object is
 * found by name on each call.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

using UnityEngine.EventSystems;
public class Scene_Two : MonoBehaviour
{

    void Start()
    {
        // Starts the sequence by tweening Greendril to (-3.82, 0.75), the same point pupel_gun and
        // seat are later moved to.
        iTween.MoveTo(GameObject.Find("Greendril"), iTween.Hash("x", -3.82f, "y", 0.75f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
    }

    void Update()
    {
    }
    /// <summary>
    /// Called on each physics step while a collider stays in this trigger. The colliding object's
    /// name selects the stage, and the host object's own name must be that stage's target, so an
    /// instance on each target reacts only to its own object.
    /// </summary>
    public void OnTriggerStay(Collider coll)
    {
        if (coll.gameObject.name == "Greendril")
        {
            if (name == "bghl2")
            {
                // Fades bghl2 by 0.01 per step while Greendril's sound is enabled, so from alpha 1
                // it takes about 100 overlapping steps to reach 0 and fall into the else branch.
                if (GameObject.Find("bghl2").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("Greendril").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("bghl2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("bghl2").GetComponent<tk2dSprite>().color.a - 0.01f);
                   
                }
                else
                {
                    GameObject.Find("Greendril").GetComponent<AudioSource>().enabled = false;
                    // Indicators are toggled by setting alpha to 0 or 1. Here indicatorbghl1 is
                    // hidden and indicatorbghl2 shown, and the pupel_gun stage hides
                    // indicatorbghl2 again when it finishes.
                    GameObject.Find("indicatorbghl1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("indicatorbghl2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    iTween.MoveTo(GameObject.Find("Greendril"), iTween.Hash("x", -5.6f, "y", 0.75f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                    Destroy(GameObject.Find("Greendril"));
                    iTween.MoveTo(GameObject.Find("pupel_gun"), iTween.Hash("x", -3.82f, "y", 0.75f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                }
            }
        }
        else if (coll.gameObject.name == "pupel_gun")
        {
            if (name == "bghl1")
            {
                if (GameObject.Find("bghl1").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("pupel_gun").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("bghl1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("bghl1").GetComponent<tk2dSprite>().color.a - 0.01f);
                }

                else
                {
                    GameObject.Find("pupel_gun").GetComponent<AudioSource>().enabled = false;
                    GameObject.Find("indicatorbghl2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("pupel_gun2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    // Revealing pupel_gun2 and enabling its BoxCollider lets it raise trigger
                    // events for the minihls stage.
                    GameObject.Find("pupel_gun2").GetComponent<BoxCollider>().enabled = true;
                    Destroy(GameObject.Find("pupel_gun"));
                    GameObject.Find("indicatorbghl3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                }
            }
        }
        else if (coll.gameObject.name == "pupel_gun2")
        {
            if (name == "minihls")
            {
                if (GameObject.Find("minihls").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("pupel_gun2").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("minihls").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("minihls").GetComponent<tk2dSprite>().color.a - 0.01f);
                }

                else if (GameObject.Find("indicatorbghl3").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("pupel_gun2").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("pupel_gun2").GetComponent<AudioSource>().enabled = false;
                    GameObject.Find("indicatorbghl3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    iTween.MoveTo(GameObject.Find("pupel_gun2"), iTween.Hash("x", -5.998f, "y", 0.51f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                    iTween.MoveTo(GameObject.Find("steer"), iTween.Hash("x", -4.1f, "y", 0.51f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                    GameObject.Find("indicatorsteer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                }
            }
        }
        else if (coll.gameObject.name == "steer")
        {
            if (name == "steerpos")
            {
                // This target fades in rather than out. steerpos gains 0.1 per step, so from alpha
                // 0 it needs roughly ten steps to reach 1.
                if (GameObject.Find("steerpos").GetComponent<tk2dSprite>().color.a < 1)
                {
                    GameObject.Find("steerpos").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("steerpos").GetComponent<tk2dSprite>().color.a + 0.1f);
                }
                else if (GameObject.Find("indicatorsteer").GetComponent<tk2dSprite>().color.a > 0)
                {
                    // Hiding indicatorsteer closes the guard above, so the seat is tweened in and
                    // indicatorseat shown only once.
                    GameObject.Find("indicatorsteer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("indicatorseat").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    iTween.MoveTo(GameObject.Find("seat"), iTween.Hash("x", -3.82f, "y", 0.75f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                  
                }
            }
        }
        else if (coll.gameObject.name == "seat")
        {
            if (name == "dent")
            {
                // The dent is cleared in a single step, but only when its alpha is exactly 1. At
                // any other alpha the code goes straight to the indicatorseat check, which hides
                // indicatorseat, shows indicatorlght and moves the headlight to (-3.91, -2.47).
                if (GameObject.Find("dent").GetComponent<tk2dSprite>().color.a == 1)
                {
                    GameObject.Find("dent").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                }
                else if (GameObject.Find("indicatorseat").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("indicatorseat").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("indicatorlght").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    iTween.MoveTo(GameObject.Find("headlight"), iTween.Hash("x", -3.91f, "y", -2.47f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));                                   
                }
            }
        }
        else if (coll.gameObject.name == "headlight")
        {
            if (name == "headlightpos")
             {
                    // Two-step pattern. The first overlapping step hides headlightpos, and the
                    // next, finding alpha 0, destroys the headlight, shows headlightsmall and
                    // swaps indicatorlght for indicatorlghtmini.
                    if (GameObject.Find("headlightpos").GetComponent<tk2dSprite>().color.a > 0) {
                    GameObject.Find("headlightpos").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                }
                   else
                {
                    Destroy(GameObject.Find("headlight"));
                    GameObject.Find("headlightsmall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    GameObject.Find("indicatorlght").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("indicatorlghtmini").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                }
            }
        }
        else if (coll.gameObject.name == "headlightsmall")
        {
            if (name == "headlightsmallpos")
            {
                    // Same two-step pattern for headlightsmallpos. On completion "indicator" is
                    // shown and "pump (1)" is moved to the point the headlight used.
                    if (GameObject.Find("headlightsmallpos").GetComponent<tk2dSprite>().color.a > 0)
                    {
                    print("headlightpos");
                        GameObject.Find("headlightsmallpos").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    }                 
                    
                else
                {
                    Destroy(GameObject.Find("headlightsmall"));
                    GameObject.Find("indicatorlghtmini").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("indicator").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                    iTween.MoveTo(GameObject.Find("pump (1)"), iTween.Hash("x", -3.91f, "y", -2.47f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                }
            }
        }
        
        else if (coll.gameObject.name == "pump")
        {
           
            // This stage has no alpha or indicator guard, so all of its work is repeated whenever
            // this branch runs again. That includes scheduling inwokcl two seconds later through
            // Invoke.
            if (name == "aircube")
            {
                GameObject.Find("pumpHandl").GetComponent<DownArrowEffect>().enabled = true;
                GameObject.Find("pumpHandl").GetComponent<AudioSource>().enabled = true;
                GameObject.Find("pumpactive").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                GameObject.Find("pumpHandl").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);               
                Destroy(GameObject.Find("pump (1)"));
                GameObject.Find("indicator").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                Invoke("inwokcl", 2f);
            }
        }
    }
    /// <summary>
    /// Called through Invoke from the pump stage. It tweens "nxtbtn" to (3.79, -2.49) and sends
    /// pumpactive and pumpHandl to x -5.998, all over one second.
    /// </summary>
    void inwokcl()
    {
        iTween.MoveTo(GameObject.Find("nxtbtn"), iTween.Hash("x", 3.79f, "y", -2.49f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("pumpactive"), iTween.Hash("x", -5.998f, "y", -2.49f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("pumpHandl"), iTween.Hash("x", -5.998f, "y", -2.49f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
    }
 
    /// <summary>
    /// Loads Scene3 in single mode, replacing this scene; nothing here keeps any object across the
    /// load.
    /// </summary>
    void btnnxt()
    {   
        SceneManager.LoadScene("Scene3");
    }
}
