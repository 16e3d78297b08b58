/*
 * Runs a truck-repair scene whose progress lives in GameManager.Instance. Start resets the shared
 * counters, shows only the truck chosen by s_truck and enables btn1. btn_On enables btn1, btn2 and
 * btn3 in that order, one per call: Start enables btn1, Update enables btn2 once the c1 and c3
 * sprites have alpha below zero, and the rim button enables btn3. The welder and pump are slid in
 * and made draggable through dragOn_Objects. Pump-handle presses then move through phases counted
 * by counter_handleBtnTab until next_btn slides in, and its handler loads scene 4.
 */
using UnityEngine;
using System.Collections;

public class MonsterRepair : MonoBehaviour {
	
	/// <summary>
	/// Truck roots for s_truck values 1 to 5. Start deactivates all of them and cracktruck_selected
	/// re-activates only the selected one.
	/// </summary>
	public GameObject truck1;
	public GameObject truck2;
	public GameObject truck3;
	public GameObject truck4;
	public GameObject truck5;
	
	/// <summary>
	/// Frame numbers appended to the tyre_rimBack and tyre_rimFront sprite names. Each starts equal
	/// to the GameManager counter_For_SpriteRim value that Start sets, and changeSprite only swaps
	/// sprites while the two are equal. s_truck 3 uses count4 and s_truck 4 uses count3, matching
	/// their t4_ and t3_ sprite objects.
	/// </summary>
	public int count1 = 5;
	public int count2 = 14;
	public int count3 = 23;
	public int count4 = 32;
	public int count5 = 41;
	
	
	/// <summary>
	/// Moves the one shared Arrow object to (pX, pY) and restarts its effect. The arrow is hidden
	/// first, then its running tweens and any DownArrowEffect or LeftArrowEffect are removed so
	/// that no earlier effect keeps driving it. Finally a fresh DownArrowEffect is added and the
	/// sprite is made opaque again.
	/// </summary>
	public void downArrow (float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		// Stopping tweens before the position is set keeps an unfinished tween from pulling the
		// arrow back toward its old target.
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
	
		GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
	
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
	
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}
	
	/// <summary>
	/// Hides all ten numbered arrows, deactivates every truck, resets the shared GameManager
	/// counters and flags, and zeroes the flame's scale before showing the selected truck.
	/// </summary>
	void Start()
	{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow9").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);		
		
		
		
		truck1.SetActive(false);
		truck2.SetActive(false);
		truck3.SetActive(false);
		truck4.SetActive(false);
		truck5.SetActive(false);
		
		
		// Both counters are zeroed here so that each load of this scene starts again from btn1 in
		// btn_On and from the welder in dragOn_Objects.
		GameManager.Instance.counter_For_RepairBtn=0;
		GameManager.Instance.counter_For_mr=0;
		
		// counter for sprite
		GameManager.Instance.counter_For_SpriteRim1 =5;
		// These starting values equal the count1 to count5 field defaults, and changeSprite needs
		// that equality before it will swap a rim sprite.
		GameManager.Instance.counter_For_SpriteRim2 = 14;
		GameManager.Instance.counter_For_SpriteRim3 = 23;
		GameManager.Instance.counter_For_SpriteRim4 = 32;
		GameManager.Instance.counter_For_SpriteRim5 = 41;
		
		// flag_ForWelder arms the check in Update. flag_Pump stays false until dragOn_Objects
		// makes the pump draggable. counter_handleBtnTab restarts the pump-handle phases at the
		// first stroke.
		GameManager.Instance.flag_ForWelder = true;
		GameManager.Instance.flag_Pump = false;
		GameManager.Instance.counter_handleBtnTab=0;
		
		
		
		
		// Scaling to zero makes the flame invisible while it stays active, so GameObject.Find,
		// which skips inactive objects, can still locate it.
		GameObject.Find("flame").transform.localScale =new Vector3(0f,0f,0f);
		cracktruck_selected();
	}
	
	/// <summary>
	/// Activates the truck matching s_truck, makes its two numbered arrows opaque and hides its
	/// back and front rim sprites until tabbed_OnRimBtn shows them. It then enables the first
	/// button. For an s_truck outside 1 to 5 no truck is shown, but btn_On still runs.
	/// </summary>
	private void cracktruck_selected()
	{
		if(GameManager.Instance.s_truck == 1)
		{
			truck1.SetActive(true);
			
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);			
			GameObject.Find("t1_back1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			GameObject.Find("t1_front2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);

		}else if(GameManager.Instance.s_truck == 2)
		{
			truck2.SetActive(true);
			
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);
			GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);		
			
			GameObject.Find("t2_back3").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			GameObject.Find("t2_front4").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			
		}else if(GameManager.Instance.s_truck == 3)
		{
			truck3.SetActive(true);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);	
			
			// Truck 3 pairs with the t4_ rim objects and truck 4 with t3_. tabbed_OnRimBtn and
			// changeSprite keep this same pairing.
			GameObject.Find("t4_back7").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			GameObject.Find("t4_front8").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);

		}else if(GameManager.Instance.s_truck == 4)
		{
			truck4.SetActive(true);
			
			GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);
			GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);	
			
			GameObject.Find("t3_back5").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			GameObject.Find("t3_front6").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			
		}else if(GameManager.Instance.s_truck == 5)
		{
			truck5.SetActive(true);
			
			GameObject.Find("Arrow9").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);
			GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,1f);	
			
			GameObject.Find("t5_back9").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			GameObject.Find("t5_front10").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);			
			
		}
		btn_On();
	}
	
	/// <summary>
	/// Enables one button per call, in the order btn1, btn2, btn3, and adds a ScaleBtnEffect to it.
	/// The counter rises on every call, so from the fourth call on nothing is enabled. Example:
	/// Start calls this at 0, which enables btn1 and leaves 1; Update enables btn2 and leaves 2;
	/// the rim tap enables btn3 and leaves 3.
	/// </summary>
	private void btn_On()
	{
		if(GameManager.Instance.counter_For_RepairBtn == 0)
		{
			GameObject.Find("btn1").AddComponent<ScaleBtnEffect>();
			GameObject.Find("btn1").GetComponent<tk2dButton>().enabled=true;
					
		}
		if(GameManager.Instance.counter_For_RepairBtn == 1)
		{
			GameObject.Find("btn2").AddComponent<ScaleBtnEffect>();
			GameObject.Find("btn2").GetComponent<tk2dButton>().enabled=true;
		}
		if(GameManager.Instance.counter_For_RepairBtn == 2)
		{
			GameObject.Find("btn3").AddComponent<ScaleBtnEffect>();
			GameObject.Find("btn3").GetComponent<tk2dButton>().enabled=true;
		}
		
		GameManager.Instance.counter_For_RepairBtn ++;
	}
	
	
	/// <summary>
	/// Removes btn1's scale effect and disables the button so it cannot be tapped again, then
	/// slides the welder in. When the one-second move ends, iTween calls dragOn_Objects on this
	/// object.
	/// </summary>
	private void tabbed_OnWeldingBtn()
	{
		Debug.Log("tabbed_OnWeldingBtn");

		
		Destroy (GameObject.Find("btn1").GetComponent<ScaleBtnEffect>());
		iTween.Stop(GameObject.Find("btn1"));
		GameObject.Find("btn1").GetComponent<tk2dButton>().enabled=false;
		
		iTween.MoveTo(GameObject.Find("welder"),iTween.Hash("x",3.43077f,"y",-2.400539f,"time",1f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","dragOn_Objects","oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Enables the next button (btn3 when the steps run in order), plays the star particles and
	/// sound, makes the selected truck's rim sprites opaque, and then advances their frame through
	/// changeSprite.
	/// </summary>
	private void tabbed_OnRimBtn()
	{
		Debug.Log("tabbed_OnRimBtn");
		btn_On();
		GameObject.Find("sstar5").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sstar6").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sstar6").GetComponent<AudioSource>().Play();
		
		
		
		if(GameManager.Instance.s_truck ==1)
		{
			Debug.Log("1 GameManager.Instance.s_truck value " + GameManager.Instance.s_truck);
								
			GameObject.Find("t1_back1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			GameObject.Find("t1_front2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		
			
		}else if(GameManager.Instance.s_truck == 2)
		{
			Debug.Log("2 GameManager.Instance.s_truck value " + GameManager.Instance.s_truck);
								
			GameObject.Find("t2_back3").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			GameObject.Find("t2_front4").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
					
		}
		else if(GameManager.Instance.s_truck == 3)
		{
			Debug.Log("3 GameManager.Instance.s_truck value " + GameManager.Instance.s_truck);
			GameObject.Find("t4_back7").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			GameObject.Find("t4_front8").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
		
		}else if(GameManager.Instance.s_truck == 4)
		{
			Debug.Log("4 GameManager.Instance.s_truck value " + GameManager.Instance.s_truck);
			GameObject.Find("t3_back5").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			GameObject.Find("t3_front6").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);		
		}
		else if(GameManager.Instance.s_truck == 5)
		{
			Debug.Log("5 GameManager.Instance.s_truck value " + GameManager.Instance.s_truck);
			GameObject.Find("t5_back9").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			GameObject.Find("t5_front10").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);			
			
		}
		
		changeSprite();
	}
	
	/// <summary>
	/// Mirrors the welding step for btn3 and the pump. The tween's oncomplete reaches
	/// dragOn_Objects again, this time with counter_For_mr at 1.
	/// </summary>
	private void tabbed_OnPumpBtn()
	{
		Debug.Log("tabbed_OnPumpBtn");
		
		
		Destroy (GameObject.Find("btn3").GetComponent<ScaleBtnEffect>());
		iTween.Stop(GameObject.Find("btn3"));
		
		GameObject.Find("btn3").GetComponent<tk2dButton>().enabled=false;
		
		iTween.MoveTo(GameObject.Find("pump"),iTween.Hash("x",3.7288f,"y",-2.569f,"time",1f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","dragOn_Objects","oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Reached from the welder and pump tweens. counter_For_mr tells which tool has just arrived:
	/// at 0 the arrow points at the welder spot and the welder gets MonsterRepairDrag; at 1 the
	/// pump gets the same treatment and flag_Pump is set. The counter rises on every call, so any
	/// later call only counts.
	/// </summary>
	private void dragOn_Objects()
	{
		if(GameManager.Instance.counter_For_mr == 0)
		{
			downArrow(3.395637f,-1.379447f);		
			GameObject.Find("welder").AddComponent<MonsterRepairDrag>();	
		}
		if(GameManager.Instance.counter_For_mr == 1)
		{
			downArrow(3.519f,-0.86f);				
			GameObject.Find("pump").AddComponent<MonsterRepairDrag>();	
			GameManager.Instance.flag_Pump = true;
		}
		GameManager.Instance.counter_For_mr ++;
	}
	
	/// <summary>
	/// Points the arrow at the selected truck's pump-handle position and enables the handle button.
	/// For an s_truck outside 1 to 5 only the button is enabled and the arrow stays where it was.
	/// </summary>
	public void arrow_OnpHandle()
	{
		if(GameManager.Instance.s_truck == 1)
		{
			downArrow(-3.154585f,-0.6138562f);
		}
		if(GameManager.Instance.s_truck == 2)
		{
			downArrow(1.877989f,-0.5848044f);
		}
		if(GameManager.Instance.s_truck == 3)
		{
			downArrow(-3.118773f,-0.8075743f);
		}
		if(GameManager.Instance.s_truck == 4)
		{
			downArrow(-2.951667f,-0.5977502f);
		}
		if(GameManager.Instance.s_truck == 5)
		{
			downArrow(1.649878f,-0.86286f);
		}

		GameObject.Find("pump_handle").GetComponent<tk2dButton>().enabled=true;
	}
	
	
	private void phandle_btn()
	{
		Debug.Log("phandle_btn");

		// Every s_truck value up to 5 reaches pumpHandling1, zero and negatives included; larger
		// values make the press do nothing.
		if(GameManager.Instance.s_truck <=5)
		{
			pumpHandling1();
		}
	}
	
	/// <summary>
	/// Two seconds matches the one-second down stroke plus the one-second delayed up stroke in
	/// pumpHandling1, so the handle cannot be pressed again while it is still moving.
	/// </summary>
	private IEnumerator pumpBtnOn()
	{
		yield return new WaitForSeconds(2);
		
		GameObject.Find("pump_handle").GetComponent<tk2dButton>().enabled=true;		
	}
	
	/// <summary>
	/// Each press is handled by phase, chosen by counter_handleBtnTab. Presses at 0, 1 and 2 make
	/// three strokes on the first tyre. The press at 3 moves the pump to the second tyre and points
	/// the arrow there. Presses at 4, 5 and 6 make three more strokes. A press at 7 or above plays
	/// the finishing effects, slides the pump away and brings next_btn in.
	/// </summary>
	private void pumpHandling1()
	{
		if(GameManager.Instance.counter_handleBtnTab <= 2)
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
			GameObject.Find("pump_handle").GetComponent<tk2dButton>().enabled=false;
			
			
			// Both tweens start together. The first lowers the handle to local y 0.4 over one
			// second; the second waits one second and then raises it back to 0.84, which makes one
			// full stroke.
			iTween.MoveTo(GameObject.Find("pump_handle"),iTween.Hash("y",0.4f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(GameObject.Find("pump_handle"),iTween.Hash("y",0.84f,"time",1f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.easeOutExpo));
			
			StartCoroutine(pumpBtnOn());		

		}else if(GameManager.Instance.counter_handleBtnTab == 3)
		{
			// This phase leaves the handle button enabled from the previous pumpBtnOn, so the next
			// press goes straight into the second set of strokes.
			if(GameManager.Instance.s_truck ==1)
			{
				iTween.MoveTo(GameObject.Find("pump"),iTween.Hash("x",-1.546f,"y",-2.367f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
				downArrow(-1.796f,-0.652f);
				
			}else if(GameManager.Instance.s_truck == 2)
			{
				
				iTween.MoveTo(GameObject.Find("pump"),iTween.Hash("x",0.8360829f,"y",-2.465863f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
				downArrow(0.5473677f,-0.7698578f);
			}else if(GameManager.Instance.s_truck == 3)
			{
				iTween.MoveTo(GameObject.Find("pump"),iTween.Hash("x",-1.251334f,"y",-2.666576f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
				downArrow(-1.503032f,-0.9480736f);
			}else if(GameManager.Instance.s_truck == 4)
			{
				iTween.MoveTo(GameObject.Find("pump"),iTween.Hash("x",-1.001f,"y",-2.64f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
				downArrow(-1.237922f,-0.730305f);
			}else if(GameManager.Instance.s_truck == 5)
			{
				iTween.MoveTo(GameObject.Find("pump"),iTween.Hash("x",0.4150684f,"y",-2.628703f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
				downArrow(0.1728394f,-0.9386055f);
			}

			Debug.Log("pump move towards second tyre");
		}else if(GameManager.Instance.counter_handleBtnTab >= 4 && GameManager.Instance.counter_handleBtnTab <= 6)
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color (1f,1f,1f,0f);
			GameObject.Find("pump_handle").GetComponent<tk2dButton>().enabled=false;
			
			
			iTween.MoveTo(GameObject.Find("pump_handle"),iTween.Hash("y",0.4f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(GameObject.Find("pump_handle"),iTween.Hash("y",0.84f,"time",1f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.easeOutExpo));
			
			StartCoroutine(pumpBtnOn());
		}else
		{
			Debug.Log("phandle_btn in else");

			GameObject.Find("star1").GetComponent<ParticleSystem>().Play();	
			GameObject.Find("estar2").GetComponent<ParticleSystem>().Play();
			
			
			GameObject.Find("sstar5").GetComponent<AudioSource>().Play();
			// The pump leaves and next_btn arrives at the same time; next_btn's tap leads to
			// tabbed_nextForLevel4.
			iTween.MoveTo(GameObject.Find("pump"),iTween.Hash("x",3.4697f,"y",-5.0488f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));

			iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x",3.039899f,"y",1.092002f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
			
		}
	
		// The counter rises on every press, whichever branch ran, and that is what moves the
		// sequence from one phase to the next.
		GameManager.Instance.counter_handleBtnTab ++;

	}
	
	/// <summary>
	/// changeSprite leaves a counter one past the frame it last showed. Stepping back by one
	/// returns the selected truck's counter to that frame number before scene 4 loads; for example,
	/// one rim tap on truck 1 turns 6 back into 5. The other four counters also drop by one.
	/// </summary>
	private void tabbed_nextForLevel4()
	{
		Debug.Log("tabbed_next_btn");

		GameManager.Instance.counter_For_SpriteRim1 --;
		GameManager.Instance.counter_For_SpriteRim2 --;
		GameManager.Instance.counter_For_SpriteRim3 --;
		GameManager.Instance.counter_For_SpriteRim4 --;
		GameManager.Instance.counter_For_SpriteRim5 --;
		
		Application.LoadLevel(4);
	}
	
	/// <summary>
	/// Sets the selected truck's back and front rim sprites to the frame named by the prefix plus
	/// count, then advances both count and the matching GameManager counter. When the counter
	/// reaches its upper bound (14, 23, 41, 32 and 50 for trucks 1 to 5), both wrap to the range
	/// start. Example for truck 1: calls show frames 5 through 13; at 14 both reset, frame 5 shows
	/// again, and 6 remains.
	/// </summary>
	private void changeSprite()
	{
		if(GameManager.Instance.s_truck == 1)
		{
			Debug.Log("changeSprite 1");
			

			// If the GameManager counter and count1 ever differ, no sprite is swapped, but both
			// still advance below, so they stay apart.
			if(GameManager.Instance.counter_For_SpriteRim1 == count1)
			{
				if(GameManager.Instance.counter_For_SpriteRim1 == 14)
				{
					GameManager.Instance.counter_For_SpriteRim1 = 5;
					count1 = 5;
				}
				
				Debug.Log("GameManager.Instance.counter_For_SpriteRim1 value " +GameManager.Instance.counter_For_SpriteRim1);
				GameObject.Find("t1_back1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_back1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+count1));
				GameObject.Find("t1_front2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_front2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+count1));
			}
			
			count1++;
			GameManager.Instance.counter_For_SpriteRim1 ++;			
		}
		if(GameManager.Instance.s_truck == 2)
		{
			Debug.Log("changeSprite 2");
			if(GameManager.Instance.counter_For_SpriteRim2 == count2)
			{
				if(GameManager.Instance.counter_For_SpriteRim2 == 23)
				{
					GameManager.Instance.counter_For_SpriteRim2 = 14;
					count2 = 14;
				}
				
				Debug.Log("GameManager.Instance.counter_For_SpriteRim2 value " +GameManager.Instance.counter_For_SpriteRim2);
				GameObject.Find("t2_back3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_back3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+count2));
				GameObject.Find("t2_front4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_front4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+count2));
			}
			
			count2++;
			GameManager.Instance.counter_For_SpriteRim2++;
			
		}
		if(GameManager.Instance.s_truck == 3)
		{
			if(GameManager.Instance.counter_For_SpriteRim4 == count4)
			{
				if(GameManager.Instance.counter_For_SpriteRim4 == 41)
				{
					GameManager.Instance.counter_For_SpriteRim4 = 32;
					count4 = 32;
				}
				
				Debug.Log("GameManager.Instance.counter_For_SpriteRim4 value " +GameManager.Instance.counter_For_SpriteRim4);
				GameObject.Find("t4_back7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_back7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+count4));
				GameObject.Find("t4_front8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_front8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+count4));
			}
			
			count4++;
			GameManager.Instance.counter_For_SpriteRim4++;			
		}
		if(GameManager.Instance.s_truck == 4)
		{
			if(GameManager.Instance.counter_For_SpriteRim3 == count3)
			{
				if(GameManager.Instance.counter_For_SpriteRim3 == 32)
				{
					GameManager.Instance.counter_For_SpriteRim3 = 23;
					count3 = 23;
				}
				
				Debug.Log("GameManager.Instance.counter_For_SpriteRim3 value " +GameManager.Instance.counter_For_SpriteRim3);
				GameObject.Find("t3_back5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_back5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+count3));
				GameObject.Find("t3_front6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_front6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+count3));
			}
			
			count3++;
			GameManager.Instance.counter_For_SpriteRim3 ++;
			
		}
		if(GameManager.Instance.s_truck == 5)
		{
			if(GameManager.Instance.counter_For_SpriteRim5 == count5)
			{
				if(GameManager.Instance.counter_For_SpriteRim5 == 50)
				{
					GameManager.Instance.counter_For_SpriteRim5 = 41;
					count5 = 41;
				}
				
				Debug.Log("GameManager.Instance.counter_For_SpriteRim5 value " +GameManager.Instance.counter_For_SpriteRim5);
				GameObject.Find("t5_back9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_back9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+count5));
				GameObject.Find("t5_front10").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_front10").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+count5));
			}
			
			count5++;
			GameManager.Instance.counter_For_SpriteRim5++;	
		}
	}
	
	
	
	
	
	// Update is called once per frame
	void Update () 
	{
		// Polled every frame while flag_ForWelder is set. Once both the c1 and c3 sprites have
		// alpha below zero, the flag is cleared so this block runs only once. The arrow then
		// hides, the welder loses MonsterRepairDrag and its BoxCollider, slides off and stops its
		// sound, sstar4 plays, and btn_On enables btn2.
		if(GameManager.Instance.flag_ForWelder)
		{
			if(GameObject.Find("c1").GetComponent<tk2dSprite>().color.a <0)
			{
				if(GameObject.Find("c3").GetComponent<tk2dSprite>().color.a <0)
				{
					Debug.Log("Hello ");
					GameManager.Instance.flag_ForWelder = false;
					GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);

					
					Destroy(GameObject.Find("welder").GetComponent<MonsterRepairDrag>());
					Destroy(GameObject.Find("welder").GetComponent<BoxCollider>());
					
					
					iTween.MoveTo(GameObject.Find("welder"),iTween.Hash("x",6.3967f,"y",-0.91f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
					
					
					
					GameObject.Find("welder").GetComponent<AudioSource>().Stop();
					
					GameObject.Find("sstar4").GetComponent<ParticleSystem>().Play();
					GameObject.Find("sstar4").GetComponent<AudioSource>().Play();
					
					btn_On();

				}
			}
		}
	}
}
