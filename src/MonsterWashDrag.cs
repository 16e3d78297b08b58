/*
 * Lets the player drag the water gun or the brush sprite, and runs a cleaning step on each drag
 * frame while the tool is inside a fixed box and its GameManager flag is true. The water gun fades
 * the dust sprite. The brush then fades the dust further while raising the soap bubbles' alpha.
 * When a step completes, it clears its flag and asks MonsterWash to move the tool away. It then
 * removes its own drag component and collider, so that tool can't be dragged again. Each mouse
 * callback raises its matching event after this handling.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class MonsterWashDrag : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
		
	private Vector3 screenPoint;
	/// <summary>
	/// World-space distance from the cursor to the object at press time. Drags add it back so the
	/// tool keeps its grab point instead of snapping its centre to the cursor.
	/// </summary>
	private Vector3 offset;

	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
		if(transform.name == "watergun")
		{
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
				GameObject.Find ("MonsterWash").GetComponent<MonsterWash>().downArrow(-0.007441878f,1.012007f);

		}
		else if(transform.name == "brush")
		{
			// Raising the sorting order draws the held tool above the scene. The soap on the brush
			// goes one higher so it stays drawn over the brush.
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
			GameObject.Find("soap_OnBrush").GetComponent<tk2dSprite>().SortingOrder = 51;
			GameObject.Find ("MonsterWash").GetComponent<MonsterWash>().downArrow(0.0766f,0.9411f);
		}

		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{		
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint)+ offset;
	
		// Holds the tool at or above a fixed lower y while x follows the cursor freely, and always
		// forces z to 0.
		if (currentPosition.y < -1.779824f) {
		
			gameObject.transform.position=new Vector3(currentPosition.x, -1.779824f,0.0f);
		}
		else
		{	
			gameObject.transform.position = new Vector3(currentPosition.x, currentPosition.y , 0.0f);
		}
				
		if(transform.name == "watergun")
		{
			// The water gun acts only inside this axis-aligned box and only while flag_ForWaterGun is true.
			if(gameObject.transform.position.x >-1.76f && gameObject.transform.position.y > -1.75f && gameObject.transform.position.x < 2.982f && gameObject.transform.position.y < 0.63f && GameManager.Instance.flag_ForWaterGun)
			
			{
				Debug.Log ("Yes in Rect of Truck");
				GameObject.Find ("watergun").GetComponent <AudioSource>().Play();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find ("watergun").GetComponent<tk2dSpriteAnimator>().Play();
				
				if(GameObject.Find("dust").GetComponent<tk2dSprite>().color.a > 0.0f)
				{
					Debug.Log ("Yes in Rect of dust in if  condition ");
					// Each drag frame inside the box lowers the dust alpha by 0.01. Dust starting
					// at alpha 1 needs about 100 such frames before the else branch ends the step.
					GameObject.Find("dust").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("dust").GetComponent<tk2dSprite>().color.a -0.01f);
					for(int i=1; i <= 4; i++) 
					{
						iTween.ScaleTo(GameObject.Find("water_p"+i),iTween.Hash("x",0.5f,"y",0.5f,"time",1.0f,"delay",1.5f,"easetype",iTween.EaseType.linear));
					}
				}
				else{
					Debug.Log ("Now dust cleaning");
						GameObject.Find ("watergun").GetComponent <AudioSource>().Stop();
						GameObject.Find ("watergun").GetComponent<tk2dSpriteAnimator>().Stop();
						GameObject.Find("dust").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.0f);
						for(int i=1; i <= 4; i++) 
						{
							iTween.ScaleTo(GameObject.Find("water_p"+i),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
						}
						// Clearing flag_ForWaterGun and destroying this component and its collider stop the
						// water-gun step from running again. Unity defers Destroy to the end of
						// the frame, so ActionMoveEvent below still fires this frame.
						GameManager.Instance.flag_ForWaterGun = false;
						GameObject.Find("MonsterWash").GetComponent<MonsterWash>().move_WaterGunOutside();
						Destroy(gameObject.GetComponent<MonsterWashDrag>());
						Destroy(gameObject.GetComponent<BoxCollider>());
				}
				
		
			}
		}

		if(transform.name == "brush")
		{
			if(gameObject.transform.position.x >-2.47f && gameObject.transform.position.y > -1.7f && gameObject.transform.position.x < 3f && gameObject.transform.position.y < 1.02f && GameManager.Instance.flag_ForBrush)
			{
				Debug.Log ("Yes in Rect of Container or Balti");
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				if(GameObject.Find("soap_bubbles").GetComponent<tk2dSprite>().color.a < 1.0f )
				{
					Debug.Log("Agian  in Rect of dust in if  condition ");
					GameObject.Find("dust").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("dust").GetComponent<tk2dSprite>().color.a -0.05f);
					// Each frame, the dust drops 0.05 and the bubbles rise 0.005. Bubbles starting
					// at 0 reach 1 after 200 frames, which sends the next frame to the completion
					// branch.
					GameObject.Find("soap_bubbles").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("soap_bubbles").GetComponent<tk2dSprite>().color.a +0.005f);
					for(int i=1; i <= 4; i++) 
					{
						iTween.ScaleTo(GameObject.Find("water_p"+i),iTween.Hash("x",0.0f,"y",0.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
					}
				}
				else{
					Debug.Log ("Now Completly dust clean");
					GameObject.Find("MonsterWash").GetComponent<MonsterWash>().move_brushOutside();
					GameManager.Instance.flag_ForBrush = false;
					
					Destroy(gameObject.GetComponent<MonsterWashDrag>());
					Destroy(gameObject.GetComponent<BoxCollider>());
				}
			}
		}
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp()
	{
		// Shows the cursor again on release, then notifies ActionUpEvent subscribers.
		Cursor.visible = true;
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
