/*
 * Drives a color-painting step. colbtns picks a color: it moves "Spray" into place and leaves only
 * that color's trigger collider enabled. While that collider stays on the matching bus sprite
 * object, OnTriggerStay fades that sprite in and the other three out in small per-step alpha
 * changes. When the chosen sprite reaches full alpha, its particle effect stops and "nxt" tweens
 * to (3.77, -2.47). nxtbtn then carries "busItems" over into Scene4. Every object is looked up by
 * name with GameObject.Find on each call, so all the named objects must exist and be active in the
 * scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Each branch of OnTriggerStay compares the host object's own name, so an instance reacts only
/// when it sits on the bus sprite that matches the touching color.
/// </summary>
public class Scene_Three : MonoBehaviour
{
    /// <summary>
    /// Start and Update are empty, so all work happens in the trigger callback and the two button
    /// methods.
    /// </summary>
    void Start()
    {
    }

    void Update()
    {
    }
    /// <summary>
    /// Unity calls this once per physics step for each collider that stays inside the trigger, so
    /// every increment below is a per-step rate, not a per-second one. The collider's name picks at
    /// most one of the four branches, which follow the same pattern with different color names.
    /// </summary>
    public void OnTriggerStay(Collider coll)
    {
       
        if (coll.gameObject.name == "pink")
        {
            print("pink work");
            // A pink collider touching any bus object other than buspink only prints and changes
            // nothing.
            if (name == "buspink")
            {
                // Fading continues while alpha is below 1. At 0.001 per step, a sprite starting at
                // alpha 0 needs about 1000 overlapping physics steps before the else branch takes
                // over.
                if (GameObject.Find("buspink").GetComponent<tk2dSprite>().color.a < 1)
                {
                    
                    // The active color's particle plays and the other three are stopped on every
                    // step, so switching colors midway leaves only the new one running.
                    GameObject.Find("pinkParticle").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("orangParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("greenParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("blueParticle").GetComponent<ParticleSystem>().Stop();
                    // Building a new Color resets RGB to white while keeping the adjusted alpha,
                    // so any tint on these sprites is replaced. The other three sprites lose 0.001
                    // each per step, and nothing here clamps them at 0.
                    GameObject.Find("buspink").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("buspink").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("busorng").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busorng").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busgreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busgreen").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busblue").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busblue").GetComponent<tk2dSprite>().color.a - 0.001f);
                }
                else
                {
                    // Reached once alpha is 1 or more. It runs again on every further step of
                    // overlap, stopping the particle and issuing the same one-second linear tween
                    // of "nxt" to (3.77, -2.47) each time.
                    GameObject.Find("pinkParticle").GetComponent<ParticleSystem>().Stop();
                    iTween.MoveTo(GameObject.Find("nxt"), iTween.Hash("x", 3.77f, "y", -2.47f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                }
            }
       }
       else if (coll.gameObject.name == "orang")
        {
            print("work orng");
            if (name == "busorng")
            {
                if (GameObject.Find("busorng").GetComponent<tk2dSprite>().color.a < 1)
                {
                    
                    GameObject.Find("orangParticle").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("pinkParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("greenParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("blueParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("buspink").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("buspink").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busorng").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busorng").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("busgreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busgreen").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busblue").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busblue").GetComponent<tk2dSprite>().color.a - 0.001f);
                }
                else
                {
                    GameObject.Find("orangParticle").GetComponent<ParticleSystem>().Stop();
                    iTween.MoveTo(GameObject.Find("nxt"), iTween.Hash("x", 3.77f, "y", -2.47f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                }
            }
       }
       else if (coll.gameObject.name == "green")
        {
            print("work greeen");
            if (name == "busgreen")
            {
                if (GameObject.Find("busgreen").GetComponent<tk2dSprite>().color.a < 1)
                {
                  
                    GameObject.Find("greenParticle").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("pinkParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("orangParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("blueParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("buspink").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("buspink").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busorng").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busorng").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busgreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busgreen").GetComponent<tk2dSprite>().color.a + 0.001f);
                    GameObject.Find("busblue").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busblue").GetComponent<tk2dSprite>().color.a -0.001f);
                }
                else
                {
                    GameObject.Find("greenParticle").GetComponent<ParticleSystem>().Stop();
                    iTween.MoveTo(GameObject.Find("nxt"), iTween.Hash("x", 3.77f, "y", -2.47f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                }
            }
        }
      else if (coll.gameObject.name == "blue")
        {
            if (name == "busblue")
            {
                if (GameObject.Find("busblue").GetComponent<tk2dSprite>().color.a < 1)
                {
                  
                    GameObject.Find("blueParticle").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("pinkParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("orangParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("greenParticle").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("buspink").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("buspink").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busorng").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busorng").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busgreen").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busgreen").GetComponent<tk2dSprite>().color.a - 0.001f);
                    GameObject.Find("busblue").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busblue").GetComponent<tk2dSprite>().color.a + 0.001f);
                    // Only the blue branch also fades "busblue (1)", at 0.01 per step, ten times
                    // the rate of the other sprites, so it drops from 1 to 0 in about 100 steps.
                    GameObject.Find("busblue (1)").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("busblue (1)").GetComponent<tk2dSprite>().color.a -0.01f);
                }
                else
                {
                    GameObject.Find("blueParticle").GetComponent<ParticleSystem>().Stop();
                    iTween.MoveTo(GameObject.Find("nxt"), iTween.Hash("x", 3.77f, "y", -2.47f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
                }
            }
        }
    }
    /// <summary>
    /// The Animator on "busItems" is enabled first, and DontDestroyOnLoad keeps that object alive.
    /// LoadScene runs in single mode by default, so Scene4 replaces every other object of this
    /// scene.
    /// </summary>
    void nxtbtn()
    {
        
        
        GameObject.Find("busItems").GetComponent<Animator>().enabled = true;
        DontDestroyOnLoad(GameObject.Find("busItems"));
        SceneManager.LoadScene("Scene4");
    }
  /// <summary>
  /// Maps colortype 1 to pink, 2 to orang, 3 to green and 4 to blue, and any other value changes
  /// nothing. Each case moves "Spray" to (4.700829, -0.84) over one second, enables its jellyeffect
  /// and leaves only the chosen color's BoxCollider enabled. That limits OnTriggerStay to that
  /// color, because a disabled collider raises no trigger events.
  /// </summary>
  void colbtns(int colortype)
    {
        if(colortype==1)
        {
            iTween.MoveTo(GameObject.Find("Spray"), iTween.Hash("x", 4.700829f, "y", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));                  
            GameObject.Find("Spray").GetComponent<jellyeffect>().enabled = true;
            GameObject.Find("pink").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("orang").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("green").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("blue").GetComponent<BoxCollider>().enabled = false;
        }
       
        if (colortype == 2) {
            iTween.MoveTo(GameObject.Find("Spray"), iTween.Hash("x", 4.700829f, "y", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            GameObject.Find("Spray").GetComponent<jellyeffect>().enabled = true;
            // For example, colbtns(2) after colbtns(1) turns pink's collider off and orang's on,
            // so the pink branch stops and fading moves to busorng.
            GameObject.Find("orang").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("pink").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("green").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("blue").GetComponent<BoxCollider>().enabled = false;
           
        }
        if (colortype == 3) {
            iTween.MoveTo(GameObject.Find("Spray"), iTween.Hash("x", 4.700829f, "y", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            GameObject.Find("Spray").GetComponent<jellyeffect>().enabled = true;
            GameObject.Find("pink").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("orang").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("green").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("blue").GetComponent<BoxCollider>().enabled = false;
            
        }
        if (colortype == 4) {
            iTween.MoveTo(GameObject.Find("Spray"), iTween.Hash("x", 4.700829f, "y", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
            GameObject.Find("Spray").GetComponent<jellyeffect>().enabled = true;
            GameObject.Find("pink").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("orang").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("green").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("blue").GetComponent<BoxCollider>().enabled = true;
           
        }
    }
    
}
