/*
 * Builds the truck sticker screen. On start it hides all five truck roots and makes all five
 * sticker sprites transparent, then reveals only the truck numbered by
 * GameManager.Instance.s_truck, with its body and rim sprites picked from other GameManager
 * values. tabbed_stickerbtn later swaps the sticker sprite on that same truck. tabbed_Next asks
 * TsAdsManager for an ad and slides the menu buttons to new positions. The retry, home and rate
 * handlers load scenes by index or open the store page, so s_truck must already hold the selection
 * when this scene starts.
 */
using UnityEngine;

public class TruckStickering : MonoBehaviour {
	/// <summary>
	/// Root objects of the five trucks, assigned in the Inspector; Start deactivates all of them
	/// and selected_truck reactivates only the one matching s_truck.
	/// </summary>
	public GameObject mtruck1;
	public GameObject mtruck2;
	public GameObject mtruck3;
	public GameObject mtruck4;
	public GameObject mtruck5;

	// Use this for initialization
	void Start () {
		// Everything is reset before selection so that only the chosen truck ends up active;
		// running selected_truck before these lines would have its work undone.
		mtruck1.SetActive(false);
		mtruck2.SetActive(false);
		mtruck3.SetActive(false);
		mtruck4.SetActive(false);
		mtruck5.SetActive(false);
		// Stickers are hidden by setting alpha to 0 rather than by deactivating them, so they stay
		// active and GameObject.Find can still locate them here, in selected_truck and in
		// tabbed_stickerbtn.
		GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);

		selected_truck();
	}

	/// <summary>
	/// Reveals the truck chosen elsewhere through GameManager.Instance.s_truck; the five if blocks
	/// are independent checks, and a value outside 1 to 5 matches none, leaving every truck hidden
	/// and every sticker transparent.
	/// </summary>
	void selected_truck()
	{
		Debug.Log("selected_truck");

		// Each block makes its sticker fully opaque, activates the truck root, then sets sprites
		// by name: the body sprite is the truck prefix plus GameManager.Instance.number, so truck
		// 1 with number 3 uses "t1_3", and the rims append counter_For_SpriteRim1, so a counter of
		// 2 gives "tyre_rimBack2" and "tyre_rimFront2".
		if(GameManager.Instance.s_truck==1){
			GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
			// The root is activated before the Find calls below because GameObject.Find skips
			// inactive objects, which matters for any looked-up sprite that sits under this root.
			mtruck1.SetActive(true);
			GameObject.Find("truck1_color1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck1_color1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t1_"+GameManager.Instance.number));
			GameObject.Find("t1_back1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_back1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+GameManager.Instance.counter_For_SpriteRim1));
			GameObject.Find("t1_front2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_front2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+GameManager.Instance.counter_For_SpriteRim1));
		}
		if(GameManager.Instance.s_truck==2){
			GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
			mtruck2.SetActive(true);
			GameObject.Find("truck2_color2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck2_color2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t2_"+GameManager.Instance.number));
			GameObject.Find("t2_back3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_back3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+GameManager.Instance.counter_For_SpriteRim2));
			GameObject.Find("t2_front4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_front4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+GameManager.Instance.counter_For_SpriteRim2));
		}
		// For truck 3 the rim sprites are read from counter_For_SpriteRim4 and applied to t4_back7
		// and t4_front8, while truck 4 below uses counter_For_SpriteRim3 with t3_back5 and
		// t3_front6; each counter travels with its wheel object names, so a change to one pairing
		// has to keep both sides matched.
		if(GameManager.Instance.s_truck==3){
			GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
			mtruck3.SetActive(true);
			GameObject.Find("truck3_color3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck3_color3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t3_"+GameManager.Instance.number));
			GameObject.Find("t4_back7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_back7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+GameManager.Instance.counter_For_SpriteRim4));
			GameObject.Find("t4_front8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_front8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+GameManager.Instance.counter_For_SpriteRim4));
		}
		if(GameManager.Instance.s_truck==4){
			GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
			mtruck4.SetActive(true);
			GameObject.Find("truck4_color4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck4_color4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t4_"+GameManager.Instance.number));
			GameObject.Find("t3_back5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_back5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+GameManager.Instance.counter_For_SpriteRim3));
			GameObject.Find("t3_front6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_front6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+GameManager.Instance.counter_For_SpriteRim3));
		}
		if(GameManager.Instance.s_truck==5){
			GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
			Debug.Log("Sticker5");
			GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
			mtruck5.SetActive(true);
			GameObject.Find("truck5_color5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck5_color5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t5_"+GameManager.Instance.number));
			GameObject.Find("t5_back9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_back9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack"+GameManager.Instance.counter_For_SpriteRim5));
			GameObject.Find("t5_front10").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_front10").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront"+GameManager.Instance.counter_For_SpriteRim5));
		}
	

	}


	/// <summary>
	/// Applies sticker number num to the chosen truck's sticker by sprite name "s" plus num, so num
	/// 4 becomes "s4"; only the sticker of the active, opaque truck is changed, so the other trucks
	/// stay as they were.
	/// </summary>
	void tabbed_stickerbtn(int num){
		// The next button moves on every call, before num is checked, so even a num outside 1 to 6
		// that changes no sprite still brings it to (3.934534, -2.433922) over one second with a
		// spring ease.
		iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x",3.934534f, "y", -2.433922f, "time", 1f,"easetype",iTween.EaseType.spring));
		Debug.Log("tabbed_stickerbtn");
		Debug.Log("value "+GameManager.Instance.s_truck);


		// The six num branches perform the same lookup and differ only in num; within each branch,
		// the s_truck checks pick which of the five sticker objects to change, and an s_truck
		// outside 1 to 5 changes none.
		if(num==1){
			if(GameManager.Instance.s_truck == 1){
				GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 2){
				GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 3){
				GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));

			}
			if(GameManager.Instance.s_truck == 4){
				GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 5){
				GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
		} else if(num==2){
			if(GameManager.Instance.s_truck == 1){
				GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 2){
				GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 3){
				GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 4){
				GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));

			}
			if(GameManager.Instance.s_truck == 5){
				GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
		}else if(num==3){
			if(GameManager.Instance.s_truck == 1){
				GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 2){
				GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 3){
				GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));

			}
			if(GameManager.Instance.s_truck == 4){
				GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 5){
				GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
		}else if(num==4){
			if(GameManager.Instance.s_truck == 1){
				GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 2){
				GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 3){
				GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));

			}
			if(GameManager.Instance.s_truck == 4){
				GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 5){
				GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
		}else if(num==5){
			if(GameManager.Instance.s_truck == 1){
				GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 2){
				GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 3){
				GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));

			}
			if(GameManager.Instance.s_truck == 4){
				GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 5){
				GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
		}else if(num==6){
			if(GameManager.Instance.s_truck == 1){
				GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 2){
				GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 3){
				GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 4){
				GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
			if(GameManager.Instance.s_truck == 5){
				GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_sticker").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("s"+num));
			}
		}

	}

	/// <summary>
	/// Shows an ad through TsAdsManager.ShowUnityAd, which falls back to the AdMob interstitial
	/// when no Unity ad is ready, then starts one-second spring tweens: btn1 to btn3 go to x -7.55,
	/// btn4 to btn6 and next_btn go to x 6.42, all at y 1.542393, while home_btn, rate_btn and
	/// retry_btn spread along x near y 1.74.
	/// </summary>
	void tabbed_Next(){
		TsAdsManager.ShowUnityAd();
		// iTween.MoveTo starts each tween and returns at once, so all ten buttons move at the same
		// time rather than one after another.
		iTween.MoveTo(GameObject.Find("btn1"),iTween.Hash("x",-7.55f, "y", 1.542393f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("btn2"),iTween.Hash("x",-7.55f, "y", 1.542393f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("btn3"),iTween.Hash("x",-7.55f, "y", 1.542393f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("btn4"),iTween.Hash("x",6.42f, "y", 1.542393f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("btn5"),iTween.Hash("x",6.42f, "y", 1.542393f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("btn6"),iTween.Hash("x",6.42f, "y", 1.542393f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("home_btn"),iTween.Hash("x",-1.610415f, "y", 1.738515f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("rate_btn"),iTween.Hash("x",-0.2194028f, "y", 1.738515f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("retry_btn"),iTween.Hash("x",1.126256f, "y", 1.775091f, "time", 1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x",6.42f, "y", 1.542393f, "time", 1f,"easetype",iTween.EaseType.spring));
	}

	/// <summary>
	/// The scene is chosen by build index, so reordering scenes in the build settings changes where
	/// retry goes; tabbed_OnHome does the same with index 0.
	/// </summary>
	void tabbed_OnRetry(){
		Application.LoadLevel(1);
	}
	
	void tabbed_OnHome(){
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Passes straight to TsAdsManager.RateUs, which opens nothing while GameManager's exit dialog
	/// flag is set.
	/// </summary>
	public void tabbed_OnRate()
	{
		TsAdsManager.RateUs();
	}

	// Update is called once per frame
	void Update () {



	}


}
