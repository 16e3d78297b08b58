/*
 * On start, tilts the object 5 degrees about z, then tweens its z rotation linearly toward -15000
 * at a fixed speed.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
			gameObject.transform.Rotate(new Vector3(0, 0,5));
			iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
