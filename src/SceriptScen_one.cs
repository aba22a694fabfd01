/*
 * Drives a staged washing sequence through trigger contacts. The same component sits on several
 * objects and branches on its own tag or name. Sprite alpha values are the shared progress state:
 * twelve drop sprites, a Bubble sprite and a dust sprite are faded up or down a little on every
 * physics step a contact lasts. Each stage ends when a gauge crosses 1 or 0. Ending a stage turns
 * off the current tool's colliders and turns on the next one's, so contacts come in order: shower,
 * Soap, shower_2, Cloth, drymachine. The last stage schedules iwokcll, which moves nxtbtn; nxtbtn
 * shows an ad and loads Scene2.
 */
using UnityEngine;

public class SceriptScen_one : MonoBehaviour {
    // Use this for initialization
    void Start () {
        // Particle systems are stopped at start so each plays only while its stage's contact is
        // active; the Play calls below restart them.
        GameObject.Find("pani2Particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("pani1Particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("airParticle").GetComponent<ParticleSystem>().Stop();
        // Slides the first shower object linearly to (-5.59, -4.47) over one second, after a one
        // second delay.
        iTween.MoveTo(GameObject.Find("shower (1)"), iTween.Hash("x", -5.59f, "y", -4.47f,
                 "time", 1f, "Delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
    }

    // Update is called once per frame
    void Update () {
    
    }
    /// <summary>
    /// Unity calls this once per physics step for each collider still inside the trigger, so each
    /// branch below acts as a per-step increment. Progress speed follows the physics step rate, not
    /// the frame rate.
    /// </summary>
    public void OnTriggerStay(Collider coll)
    {
        // Stages are matched by exact GameObject name, so renaming a scene object stops its stage
        // from ever running.
        if (coll.gameObject.name == "shower")
        {
            // tag and name here belong to the object carrying this script, not to the collider;
            // the shower stages act only on the object tagged Water.
            if (tag == "Water")
            {
                // Only drop_11 is read as the gauge. All twelve drops are moved by the same step,
                // so they stay in line only if they start at the same alpha. At +0.001 per step,
                // going from 0 to 1 takes about 1000 physics steps of contact.
                if (GameObject.Find("drop_11").GetComponent<tk2dSprite>().color.a < 1)
                {
                    GameObject.Find("pani1Particle").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("shower").GetComponent<AudioSource>().enabled = true;
                    print("Pani...!!!");
                    // new Color(1,1,1,a) resets RGB to white on every step, so any tint set on
                    // these sprites is overwritten; only the alpha carries state.
                    GameObject.Find("drop_0").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("drop_0").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_1").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_2").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_3").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_4").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_5").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_6").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_7").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_8").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_9").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_10").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_10").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_11").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_11").GetComponent<tk2dSprite>().color.a + 0.001f);

                }
                else
                {
                    // The drops have reached full alpha. This stops the water effect and sound and
                    // turns off both shower colliders so this branch stops firing. It then enables
                    // Soap's collider and jellyeffect to open the next stage.
                    GameObject.Find("pani1Particle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("shower").GetComponent<AudioSource>().enabled = false;
                    GameObject.Find("shower").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("shower (1)").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("Soap").GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("Soap").GetComponent<jellyeffect>().enabled = true;
                }
            }
        }
        else if (coll.gameObject.name == "Soap")
        {
            // The Soap stage acts only on the object named Bubble; other objects carrying this
            // script ignore Soap contact.
            if (name == "Bubble")
            {
                // Reads this object's own sprite, which is the Bubble sprite updated below, since
                // the name check above matched Bubble.
                if (GetComponent<tk2dSprite>().color.a < 1)
                {
                    // Per step, Bubble rises by 0.01 and reaches 1 from 0 in about 100 steps. Dust
                    // falls by 0.05 and fades from 1 in 20 steps. The drops fall by 0.001 and lose
                    // only about 0.1 over those 100 steps.
                    GameObject.Find("Bubble").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("Bubble").GetComponent<tk2dSprite>().color.a + 0.01f);
                    GameObject.Find("dust").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("dust").GetComponent<tk2dSprite>().color.a - 0.05f);
                    GameObject.Find("drop_0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_0").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_1").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_2").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_3").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_4").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_5").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_6").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_7").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_8").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_9").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_10").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_10").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_11").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_11").GetComponent<tk2dSprite>().color.a - 0.001f);
                }
                else
                {
                    // Bubble is full. This disables Soap, removes the first shower and brings
                    // shower_22 to the spot the first shower used. Enabling shower_2's collider
                    // lets the rinse stage begin.
                    GameObject.Find("Soap").GetComponent<BoxCollider>().enabled = false;
                    Destroy(GameObject.Find("shower (1)"));
                    iTween.MoveTo(GameObject.Find("shower_22"), iTween.Hash("x", -5.59f, "y", -4.47f,
                 "time", 1f, "Delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                    GameObject.Find("shower_2").GetComponent<BoxCollider>().enabled = true;
                }

            }
            
        }
        else if (coll.gameObject.name == "shower_2")
        {
            // Logs on every physics step of contact with shower_2, before the tag check.
            print("wwwwwwww");
            if (tag == "Water")
            {
                // The rinse stage mirrors the shower stage but also lowers Bubble by 0.001 per
                // step. Drops lowered during the Soap stage must climb back to 1 before it ends.
                if (GameObject.Find("drop_11").GetComponent<tk2dSprite>().color.a < 1)
                {
                    GameObject.Find("pani2Particle").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("shower_2").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("Bubble").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("Bubble").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("drop_0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_0").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_1").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_2").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_3").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_4").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_5").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_6").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_7").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_8").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_9").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_10").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_10").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("drop_11").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_11").GetComponent<tk2dSprite>().color.a + 0.001f);

                }
                else
                {
                    // Rinse is done: shower_2's sound and particles are stopped, and Cloth's
                    // collider and jellyeffect are enabled to hand over to the next stage.
                    GameObject.Find("shower_2").GetComponent<AudioSource>().enabled = false;
                    Destroy(GameObject.Find("shower_22"));
                    GameObject.Find("pani2Particle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("shower_2").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("shower_22").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("Cloth").GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("Cloth").GetComponent<jellyeffect>().enabled = true;
                }
            }
        }
        else if (coll.gameObject.name == "Cloth")
        {
            print("Colthssss");
            if (tag == "Water")
            {
                // The Cloth stage runs the other way, taking 0.01 per step until drop_11 is no
                // longer above 0; starting from 1 that is about 100 steps.
                if (GameObject.Find("drop_11").GetComponent<tk2dSprite>().color.a > 0)
                {
                    print("Colthssss");
                    GameObject.Find("drop_0").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_0").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_1").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_2").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_3").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_4").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_5").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_6").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_7").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_8").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_9").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_9").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_10").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_10").GetComponent<tk2dSprite>().color.a - 0.01f);
                    GameObject.Find("drop_11").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("drop_11").GetComponent<tk2dSprite>().color.a - 0.01f);
                }
                else
                {
                    // The drops are gone. This disables Cloth and enables the drymachine collider.
                    // The drymachine moves linearly to (-3.48, -2.11) after a one second delay.
                    GameObject.Find("Cloth").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("drymachine").GetComponent<BoxCollider>().enabled = true;
                    // A fixed 0.2 replaces whatever Bubble alpha the rinse left, so drying takes a
                    // known time: at −0.002 per step, 0.2 reaches 0 in about 100 steps.
                    GameObject.Find("Bubble").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.2f);
                    iTween.MoveTo(GameObject.Find("drymachine"), iTween.Hash("x", -3.48f, "y", -2.11f,
                 "time", 1f, "Delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                    GameObject.Find("drymachine").GetComponent<jellyeffect>().enabled = true;
                }
            }
        }
        else if (coll.gameObject.name == "drymachine")
        {
            // With no braces, the whole if/else below belongs to this name check, so only the
            // Bubble object reacts to the drymachine.
            if (name == "Bubble")
                if (GameObject.Find("Bubble").GetComponent<tk2dSprite>().color.a > 0)
                {
                    GameObject.Find("airParticle").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("drymachine").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("Bubble").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("Bubble").GetComponent<tk2dSprite>().color.a - 0.002f);
                }
                else
                {
                    GameObject.Find("drymachine").GetComponent<AudioSource>().enabled = false;
                    GameObject.Find("airParticle").GetComponent<ParticleSystem>().Stop();
                    // iwokcll runs one second later, after the air effect and its sound have been
                    // stopped.
                    Invoke("iwokcll",1f);
                }
        }
    }
    /// <summary>
    /// Moves nxtbtn linearly to (3.949071, -2.640106) over one second, with no delay.
    /// </summary>
    void iwokcll()
    {
        iTween.MoveTo(GameObject.Find("nxtbtn"), iTween.Hash("x", 3.949071f, "y", -2.640106f,
                  "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Requests the skippable ad first, then loads Scene2 by name; LoadScene finds the scene only
    /// if it is included in the build settings.
    /// </summary>
    void nxtbtn()
    {
        AdsManager.Instance.Show_Unity_Skippable();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene2");
    }
}
