/*
 * Lets the player drag a tk2d sprite with the mouse and snaps it back on release. OnMouseDown
 * records the cursor-to-object offset and pauses the object's tweens; OnMouseDrag follows the
 * cursor at z -1; OnMouseUp resumes the tweens, returns the object to its start or a per-name
 * spot, and stops the particles and spray sound tied to its name. Each phase then raises its
 * matching event.
 */
using UnityEngine;

 /// <summary>
 /// Unity's OnMouse callbacks need a collider to hit, so a BoxCollider is added if absent.
 /// </summary>
 [RequireComponent(typeof(BoxCollider))]
public class dg : MonoBehaviour
{

    /// <summary>
    /// Only its z is read, as the depth for ScreenToWorldPoint; nothing here assigns it, so that
    /// depth is zero.
    /// </summary>
    Vector3 screenPoint;
    Vector3 offset;
    /// <summary>
    /// Local position captured in Start; OnMouseUp snaps back to it unless a name check below
    /// overrides it.
    /// </summary>
    public Vector3 myPos;
    public int Sortorder;
    int flag1, flag2, flagb;
    public Vector3 Pos;

    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;


    void Start()
    {

        myPos = transform.localPosition;
        Sortorder = gameObject.GetComponent<tk2dSprite>().SortingOrder;

    }

    void OnMouseDown()
    {

        // Keeping the grab offset holds the clicked point under the cursor rather than jumping the
        // object's centre onto it.
        offset = gameObject.transform.position - (Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));

      
        iTween.Pause(gameObject);
		if(gameObject.name=="Spray")
		{
			GameObject.Find ("Spray").GetComponent<AudioSource> ().enabled =true;
           
        }
        if (ActionDownEvent != null)
            ActionDownEvent();

    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, -1);

        // flag1 latches Pos to the first dragged position; once the object has moved off it, the
        // flags reset so the next drag frame latches again.
        if (flag1 == 0)
        {
            Pos = transform.position;
            flag1 = 1;
        }
        if (Pos != transform.position)
        {
            flag1 = 0;
            flag2 = 0;
        }
        if (ActionMoveEvent != null) ActionMoveEvent();

    }
    void OnMouseUp()
    {
        Cursor.visible = true;
        iTween.Resume(gameObject);
        // Return to the start first; the name checks below replace this for specific tools.
        gameObject.transform.localPosition = myPos;
		if(gameObject.name=="Spray")
		{
			gameObject.transform.localPosition =new Vector3 (4.700829f, -0.84f);
            
        }

        
		if(gameObject.name=="shower (1)")
		{
			gameObject.transform.localPosition =(  new Vector2(-5.59f, -4.47f));
    
        }
        if (gameObject.name == "shower_22")
        {
            gameObject.transform.localPosition = (new Vector2(-5.59f, -4.47f));

        }
        // A Spray object matches all four colour checks, so releasing it stops every colour
        // particle system and disables the spray sound.
        if (gameObject.name == "pink"||gameObject.name=="Spray")
        {
            GameObject.Find("pinkParticle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Spray").GetComponent<AudioSource> ().enabled =false;
			
        }
		if(gameObject.name=="orang"||gameObject.name=="Spray")
		{
			GameObject.Find("orangParticle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Spray").GetComponent<AudioSource> ().enabled =false;
		}
		if(gameObject.name=="green"||gameObject.name=="Spray")
		{
			GameObject.Find("greenParticle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Spray").GetComponent<AudioSource> ().enabled =false;
		}
		if(gameObject.name=="blue"||gameObject.name=="Spray")
		{
			GameObject.Find("blueParticle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find ("Spray").GetComponent<AudioSource> ().enabled =false;
		}
		if(gameObject.name=="Greendril")
		{
			gameObject.transform.localPosition =(  new Vector2(-3.82f,0.75f));

        }
		if(gameObject.name=="pupel_gun")
		{
			
			gameObject.transform.localPosition =(  new Vector2(-3.82f,0.75f));
		
        }
		if(gameObject.name=="pupel_gun2")
		{
			
			gameObject.transform.localPosition =(  new Vector2(-3.82f,0.75f));
			
        }
		if(gameObject.name=="pump (1)")
		{
			
			gameObject.transform.localPosition =(  new Vector2(-3.91f,-2.47f));
			
        }


		if(name=="shower (1)"||name=="shower")
		{
			GameObject.Find("pani1Particle").GetComponent<ParticleSystem>().Stop();

        }
        if (name == "shower_22" || name == "shower_2")
        {
            GameObject.Find("pani2Particle").GetComponent<ParticleSystem>().Stop();

        }
        if (name == "drymachine")
        {
            GameObject.Find("airParticle").GetComponent<ParticleSystem>().Stop();

        }
			



        // Raised last, so listeners see the object already back at its rest position.
        if (ActionUpEvent != null)
            ActionUpEvent();

    }
}
