/*
 * Scrolls the renderer's main texture sideways without end and writes the starting offset back
 * when disabled; Start also raises the particle systems named collision and partical1 to sorting
 * order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
	public float speed;

	/// <summary>
	/// The offset is changed on sharedMaterial, which every renderer using that material shares, so
	/// this saved value is what OnDisable puts back.
	/// </summary>
	private Vector2 savedOffset;

	public void Start()
	{
		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset("_MainTex");
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().Play ();

	}

	void Update()
	{
		// Mathf.Repeat wraps into [0, 1): at speed 0.2 and time 7.5 the product 1.5 becomes 0.5,
		// so one full scroll takes 1/speed seconds.
		float x = Mathf.Repeat(Time.time * speed, 1);
		Debug.Log ("X1 :" + x);
		Vector2 offset = new Vector2(x, 0);

		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", offset);


	}

	void OnDisable()
	{
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
