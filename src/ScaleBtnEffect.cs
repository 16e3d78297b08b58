/*
 * Makes the object pulse forever, ping-ponging x and y between its starting scale and 1.1 with
 * elastic easing.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		 iTween.ScaleTo(gameObject,iTween.Hash("x",1.1f,"y",1.1f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));

	}
}
