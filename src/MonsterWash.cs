/*
 * Runs a three-step wash (water gun, soap brush, dry roller) on the truck chosen earlier, using
 * tk2d buttons, iTween tweens and coroutines. Shared GameManager state carries the progress:
 * counter_ForBtn decides which of btn1 to btn3 btn_On enables next, and counter decides what
 * dragOn_Objects prepares once a tool has slid in. iTween oncomplete callbacks, sent to this
 * object, chain the steps: play_water ends in dragOn_Objects, tabbed_Onbrush in move_brushUpward
 * and then dragOn_Objects, and play_dryBrush in GoOutside_drybrushroller.
 */
using UnityEngine;
using System.Collections;

public class MonsterWash : MonoBehaviour {

	/// <summary>
	/// Places the one shared Arrow at (pX, pY) with a fresh DownArrowEffect. It first hides the
	/// arrow, stops its tweens and destroys any DownArrowEffect or LeftArrowEffect already on it,
	/// so an earlier effect does not keep acting on the new position.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0);

		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null){
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null){
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1);
	}

	void Start () {
		
		// Resetting both counters here starts every visit to this scene at the water step,
		// whatever an earlier visit left in GameManager.
		GameManager.Instance.counter_ForBtn = 0;
		GameManager.Instance.counter = 0;
		GameManager.Instance.flag_ForWaterGun = false;
		GameManager.Instance.flag_ForBrush = false;

		Debug.Log ("GameManager.Instance.s_truck value "+GameManager.Instance.s_truck);
		// Picks the truck sprite by name from the sprite's own collection, e.g. s_truck 3 selects
		// "truck3".
		GameObject.Find("truck").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("truck" + GameManager.Instance.s_truck));

		come_ObjectsInside ();
		object_ValuesInitialization ();
		btn_On ();
	}

	void come_ObjectsInside ()
	{
		iTween.MoveTo (GameObject.Find ("btn1"),iTween.Hash ("x" , -3.9731f,"y" , 1.0677f,"time" , 1f,"easetype" , iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("btn2"),iTween.Hash ("x" , -3.9866f,"y" , -0.54f,"time" , 1f,"easetype" , iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("btn3"),iTween.Hash ("x" , -3.9866f,"y" , -2.11f,"time" , 1f,"easetype" , iTween.EaseType.spring));
	}

	void object_ValuesInitialization ()
	{
		GameObject.Find ("soap_bubbles").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0 );
		GameObject.Find ("soap_OnBrush").transform.localScale = new Vector3 (0, 0, 0);

		for (int j=1; j<=4; j++) {
		
			GameObject.Find("water_p"+j).transform.localScale = new Vector3(0,0,0);
		
		}
	}

	/// <summary>
	/// Enables the button matching counter_ForBtn (0 gives btn1, 1 gives btn2, 2 gives btn3), adds
	/// its scaling effect and then advances the counter. The calls from Start, the water gun exit
	/// tween and move_brushOutside therefore enable the buttons in order. From 3 upward a call only
	/// increments the counter.
	/// </summary>
	void btn_On ()
	{
		if(GameManager.Instance.counter_ForBtn == 0)
		{
			GameObject.Find("btn1").AddComponent<ScaleBtnEffect>();
			GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = true;
		}
		if(GameManager.Instance.counter_ForBtn == 1)
		{
			GameObject.Find("btn2").AddComponent<ScaleBtnEffect>();
			GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = true;
		}
		if(GameManager.Instance.counter_ForBtn == 2)
		{
			GameObject.Find("btn3").AddComponent<ScaleBtnEffect>();
			GameObject.Find("btn3").GetComponent<tk2dButton>().enabled = true;
		}

		GameManager.Instance.counter_ForBtn ++;
	}

	void play_water()
	{
		Destroy (GameObject.Find ("btn1").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("btn1"));
		GameObject.Find ("btn1").GetComponent <tk2dButton> ().enabled = false;

		// When the slide ends, iTween sends dragOn_Objects to this object. counter is still 0 at
		// that point, so that call sets up dragging of the water gun.
		iTween.MoveTo (GameObject.Find ("watergun"),iTween.Hash ("x" , 2.98071f,"y" , -2.785284f,"time" , 1f,"easetype" , iTween.EaseType.spring,"oncomplete" , "dragOn_Objects", "oncompletetarget" , gameObject));

	}

	void play_soap ()
	{
		Destroy (GameObject.Find ("btn2").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("btn2"));
		GameObject.Find ("btn2").GetComponent <tk2dButton> ().enabled = false;

		iTween.MoveTo (GameObject.Find ("brush"),iTween.Hash ("x" , 3.890000f,"y" , -1.888318f,"time" , 1f,"easetype" , iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("container"),iTween.Hash ("x" , 3.859141f,"y" , -2.470000f,"time" , 1f,"easetype" , iTween.EaseType.linear));
		// The arrow appears half a second into the one-second slide, at the same point
		// dragOn_Objects later uses for the brush.
		StartCoroutine (come_DownArrow ());

	}

	IEnumerator come_DownArrow ()
	{
		yield return new WaitForSeconds(0.5f);
		downArrow (3.6977f, -1.1852f);
	}

	void play_dryBrush ()
	{
		Debug.Log ("play_dryBrush");
		Destroy (GameObject.Find ("btn3").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("btn3"));
		GameObject.Find ("btn3").GetComponent <tk2dButton> ().enabled = false;

		GameObject.Find ("drybrushroller").GetComponent<tk2dSpriteAnimator>().Play();
		// The roller moves for 2 seconds before GoOutside_drybrushroller runs. color_OffSoap hides
		// the soap bubbles at 2.3 seconds, just after the roller arrives.
		iTween.MoveTo (GameObject.Find ("drybrushroller"),iTween.Hash ("x" , -2.26f,"y" , -1.888318f,"time" , 2f,"easetype" , iTween.EaseType.spring,"oncomplete" , "GoOutside_drybrushroller", "oncompletetarget" , gameObject));
		StartCoroutine (color_OffSoap ());

	}

	IEnumerator color_OffSoap ()
	{
		yield return new WaitForSeconds(2.3f);
		GameObject.Find ("soap_bubbles").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0 );
	}

	void GoOutside_drybrushroller ()
	{	
		Debug.Log ("GoOutside_drybrushroller");
		GameObject.Find ("estar1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("estar2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("estar3").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("next_btn").GetComponent<AudioSource> ().Play ();

		// Sends the roller off to the right and slides next_btn in; tabbed_nextForLevel3 then
		// loads scene 3.
		iTween.MoveTo (GameObject.Find ("drybrushroller"),iTween.Hash ("x" , 5.98f,"y" , -0.85344f,"time" , 2f,"easetype" , iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("next_btn"),iTween.Hash ("x" , 3.039899f,"y" , 1.092002f,"time" , 1f,"easetype" , iTween.EaseType.spring));
	}

	void tabbed_nextForLevel3 ()
	{
		Debug.Log ("tabbed_next_btn");
		Application.LoadLevel(3);
	} 

	void move_brushUpward ()
	{
		// Raising counter from 0 to 1 before the tween makes its oncomplete dragOn_Objects take
		// the brush branch.
		GameManager.Instance.counter ++;
		iTween.MoveTo (GameObject.Find ("brush"),iTween.Hash ("x" , 4.011075f,"y" , -1.888318f,"time" , 1f,"delay" , 0.5f,"easetype" , iTween.EaseType.spring,"oncomplete" , "dragOn_Objects", "oncompletetarget" , gameObject));
	}

	void tabbed_Onbrush ()
	{
		// Stopping the brush and disabling its button prevents a second tap from restarting the
		// dip. soap_OnBrush grows from the zero scale set at start while the brush moves down.
		iTween.Stop (GameObject.Find ("brush"));
		GameObject.Find ("brush").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0);

		iTween.MoveTo (GameObject.Find ("brush"),iTween.Hash ("x" , 3.89f,"y" , -2.64f,"time" , 1f,"easetype" , iTween.EaseType.spring,"oncomplete" , "move_brushUpward", "oncompletetarget" , gameObject));
		iTween.ScaleTo (GameObject.Find ("soap_OnBrush"),iTween.Hash ("x" , 1f,"y" , 1f,"time" , 1f,"easetype" , iTween.EaseType.linear));
	}

	/// <summary>
	/// Prepares the tool that has just arrived, chosen by counter. A value of 0 sets the water gun
	/// flag, places the arrow and attaches MonsterWashDrag to the water gun, and 1 does the same
	/// for the brush. A value of 2 only logs.
	/// </summary>
	void dragOn_Objects ()
	{		
		if(GameManager.Instance.counter == 0)
		{
			Debug.Log ("In 0 GameManager.Instance.counter value is "+GameManager.Instance.counter);
			GameManager.Instance.flag_ForWaterGun = true;

			downArrow (3.6741f, -1.4829f);

			GameObject.Find ("watergun").AddComponent<MonsterWashDrag> ();
			
		}
		if(GameManager.Instance.counter == 1)
		{
			Debug.Log ("In 1 GameManager.Instance.counter value is "+GameManager.Instance.counter);
			GameManager.Instance.flag_ForBrush = true;

			downArrow (3.6977f, -1.1852f);

			GameObject.Find ("brush").AddComponent<MonsterWashDrag>();
		}
		if(GameManager.Instance.counter == 2)
		{
			Debug.Log ("In 2 GameManager.Instance.counter value is "+GameManager.Instance.counter);
		}

	}

	public void move_WaterGunOutside()
	{
		Debug.Log ("move_WaterGunOutside");

		GameObject.Find ("sstar1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("water_p1").GetComponent<AudioSource> ().Play ();

		// btn_On runs only through this tween's callback, so btn2 becomes tappable after the gun
		// has left.
		iTween.MoveTo (GameObject.Find ("watergun"),iTween.Hash ("x" , -8.07143f,"y" , 0.4359186f,"time" , 1f,"easetype" , iTween.EaseType.spring, "oncomplete" , "btn_On", "oncompletetarget" , gameObject));
	}

	public void move_brushOutside()
	{
		Debug.Log ("move_brushOutside");

		GameObject.Find ("sstar2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("soap_bubbles").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("brush"),iTween.Hash ("x" , 6.0647f,"y" , -1.8744f,"time" , 1f,"easetype" , iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("container"),iTween.Hash ("x" , 5.919942f,"y" , -3.114439f,"time" , 1f,"easetype" , iTween.EaseType.spring));
		// This is a direct call rather than a tween callback, so btn3 is enabled while the brush
		// is still sliding out.
		btn_On ();
	}
	void Update () {
	
	}
}
