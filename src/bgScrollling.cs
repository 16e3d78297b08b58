/*
 * Scrolls the material's main texture sideways over time, and at start plays two named particle
 * systems at sorting order 50.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;
	private Vector2 savedOffset;

	void Start(){
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem>().Play();
		
	}
	void Update () {
		// Repeat wraps the value into 0 to 1. With speed 0.1 at 12 seconds, the offset is 0.2.
		float x = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log("X1 :"+x);
		Vector2 offset = new Vector2 (x, 0);

		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
	
	/// <summary>
	/// The offset is written to the shared material, so the saved starting offset is put back on
	/// disable.
	/// </summary>
	void OnDisable(){
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);

	}
}
