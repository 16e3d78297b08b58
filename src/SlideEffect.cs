/*
 * Holds rotation settings and a coroutine that waits half a second and rotates the object on the
 * named axis with iTween. Once the given time has passed, the coroutine removes this component.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	/// <summary>
	/// Shared by every instance: set false when a slide starts and set true again by rotateDone.
	/// </summary>
	public static  bool isSlideEffectDone = true; 
	
	float angle,time,speed;
	string axis;
	public SlideEffect(float angle1,float time1,float speed1,string axis1)
	{
		angle=angle1;
		time=time1;
		axis=axis1;
		speed=speed1;
	}
	
	// Use this for initialization
	void Start (){
	}
	
	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
		isSlideEffectDone = false;
		yield return(new WaitForSeconds(0.5f));

		
	  	iTween.RotateTo(gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		
		yield return(new WaitForSeconds(time));
		Destroy(gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone()
    {
    	isSlideEffectDone = true;
    }
		
	~SlideEffect()
	{
		angle=0;
		speed=0;
		time=0;
		axis=null;
	}
	void Update () {
	
	}
	
}
