/*
 * Shows the truck chosen earlier and lets the player paint it in one of five colours. Start hides
 * every colour overlay and every truck root, then TruckColor activates only the root matching
 * GameManager.s_truck and sets its rim sprites. A paint tap runs tabbed_OnPaint, which plays that
 * colour's particles and locks the paint buttons. Chained coroutines then show the coloured
 * overlay after 1 second, stop the particles and bring in next_btn after another second, and
 * unlock the buttons 0.1 seconds later. GameManager.number carries the chosen colour through these
 * steps.
 */
using UnityEngine;
using System.Collections;

public class TruckColoring : MonoBehaviour {
	/// <summary>
	/// Roots of the five truck variants, matched to s_truck 1 to 5 in TruckColor; Start deactivates
	/// all of them first.
	/// </summary>
	public GameObject mtruck1;
	public GameObject mtruck2;
	public GameObject mtruck3;
	public GameObject mtruck4;
	public GameObject mtruck5;
	/// <summary>
	/// Copy of the chosen colour number, written in tabbed_OnPaint and read here only for logging.
	/// </summary>
	public int j;
	// Use this for initialization
	void Start () {
		
		GameManager.Instance.number = 0;
		// Alpha 0 hides every colour overlay until a paint is chosen.
		GameObject.Find ("truck1_color1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f,0);
		GameObject.Find ("truck2_color2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f,0);
		GameObject.Find ("truck3_color3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f,0);
		GameObject.Find ("truck4_color4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f,0);
		GameObject.Find ("truck5_color5").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f,0);
		mtruck1.SetActive (false);
		mtruck2.SetActive (false);
		mtruck3.SetActive (false);
		mtruck4.SetActive (false);
		mtruck5.SetActive (false);
		TruckColor ();
	}

	/// <summary>
	/// Activates the truck matching s_truck and sets its back and front rims from that truck's rim
	/// counter. For example, s_truck 2 with counter_For_SpriteRim2 equal to 3 gives "tyre_rimBack3"
	/// and "tyre_rimFront3". A value outside 1 to 5 leaves every truck inactive.
	/// </summary>
	void TruckColor ()
	{
			if (GameManager.Instance.s_truck == 1) {
			mtruck1.SetActive(true);
				GameObject.Find ("t1_back1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_back1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack" + GameManager.Instance.counter_For_SpriteRim1));
				GameObject.Find ("t1_front2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t1_front2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront" + GameManager.Instance.counter_For_SpriteRim1));
		}
			if(GameManager.Instance.s_truck == 2) {
			mtruck2.SetActive(true);
			GameObject.Find ("t2_back3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_back3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack" + GameManager.Instance.counter_For_SpriteRim2));
			GameObject.Find ("t2_front4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t2_front4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront" + GameManager.Instance.counter_For_SpriteRim2));
		}
			if(GameManager.Instance.s_truck == 3) {
			mtruck3.SetActive(true);
			// s_truck 3 reads the t4_ rim objects and counter_For_SpriteRim4, and s_truck 4 reads
			// the t3_ ones with counter_For_SpriteRim3.
			GameObject.Find ("t4_back7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_back7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack" + GameManager.Instance.counter_For_SpriteRim4));
			GameObject.Find ("t4_front8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t4_front8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront" + GameManager.Instance.counter_For_SpriteRim4));
		}
			if(GameManager.Instance.s_truck == 4) {
			mtruck4.SetActive(true);
			GameObject.Find ("t3_back5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_back5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack" + GameManager.Instance.counter_For_SpriteRim3));
			GameObject.Find ("t3_front6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t3_front6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront" + GameManager.Instance.counter_For_SpriteRim3));
		}
			if(GameManager.Instance.s_truck == 5) {
			mtruck5.SetActive(true);
			GameObject.Find ("t5_back9").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_back9").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimBack" + GameManager.Instance.counter_For_SpriteRim5));
			GameObject.Find ("t5_front10").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("t5_front10").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tyre_rimFront" + GameManager.Instance.counter_For_SpriteRim5));
		}
	}

	/// <summary>
	/// Maps num 1 to 5 onto the particle prefixes p, y, b, r and g and plays the three systems of
	/// that colour, e.g. num 4 plays r1, r2 and r3. Any other num plays no particles, but it is
	/// still stored and still starts the colouring.
	/// </summary>
	void tabbed_OnPaint (int num)
	{
		Debug.Log ("tabbed_OnPaint");

		if (num == 1) {

			for(int i=1; i<=3; i++)
			{
			GameObject.Find ("p"+i).GetComponent<ParticleSystem>().Play();
			}
		}

		if (num == 2) {

			for(int i=1; i<=3; i++)
			{
			GameObject.Find ("y"+i).GetComponent<ParticleSystem>().Play();
			}
		}

		if (num == 3) {

			for(int i=1; i<=3; i++)
			{
			GameObject.Find ("b"+i).GetComponent<ParticleSystem>().Play();
			}
		}


		if (num == 4) {

			for(int i=1; i<=3; i++)
			{
			GameObject.Find ("r"+i).GetComponent<ParticleSystem>().Play();
			}
		}

		if (num == 5) {

			for(int i=1; i<=3; i++)
			{
			GameObject.Find ("g"+i).GetComponent<ParticleSystem>().Play();
			}
		}



		// Stored in GameManager so that startingColorOn and particles_Stop, which run one and two
		// seconds later, read this colour.
		GameManager.Instance.number = num;

		j = GameManager.Instance.number;
		Debug.Log ("number value :"+GameManager.Instance.number);
		Debug.Log ("j value :"+j);

		StartCoroutine(startingColorOn());

		// Disabling all five paint buttons stops a second paint tap from changing number until
		// buttonTrue re-enables them, about 2.1 seconds after this tap.
		for (int i =1 ; i <= 5 ; i ++) {
			GameObject.Find ("paint"+i).GetComponent<tk2dButton>().enabled = false;
		}
	}

	/// <summary>
	/// After 1 second, shows the current truck's overlay and sets its sprite to "t" + truck + "_" +
	/// number, e.g. truck 2 with colour 5 gives "t2_5". Only a matching truck branch starts
	/// particles_Stop. With s_truck outside 1 to 5, the particles keep playing and the paint
	/// buttons stay disabled.
	/// </summary>
	IEnumerator startingColorOn()
	{
		Debug.Log ("startingColorOn ");
		yield return new WaitForSeconds(1);
		if(GameManager.Instance.s_truck == 1){
			// Adds 1 to the current alpha; from the 0 set in Start this makes the overlay fully
			// opaque on the first paint.
			GameObject.Find ("truck1_color1").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("truck1_color1").GetComponent <tk2dSprite> ().color.a + 1);
		
			GameObject.Find("truck1_color1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck1_color1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t1_" + GameManager.Instance.number));
			StartCoroutine(particles_Stop());
		}

		if(GameManager.Instance.s_truck == 2){
				GameObject.Find ("truck2_color2").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("truck2_color2").GetComponent <tk2dSprite> ().color.a + 1);
				GameObject.Find ("truck2_color2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck2_color2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t2_" + GameManager.Instance.number));
				StartCoroutine(particles_Stop());
		}

		if(GameManager.Instance.s_truck == 3){			
			GameObject.Find ("truck3_color3").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("truck3_color3").GetComponent <tk2dSprite> ().color.a + 1);
			GameObject.Find("truck3_color3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck3_color3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t3_" + GameManager.Instance.number));
			StartCoroutine(particles_Stop());
		}

		if(GameManager.Instance.s_truck == 4){			
			GameObject.Find ("truck4_color4").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("truck4_color4").GetComponent <tk2dSprite> ().color.a + 1);
			GameObject.Find("truck4_color4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck4_color4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t4_" + GameManager.Instance.number));
			StartCoroutine(particles_Stop());
		}

		if(GameManager.Instance.s_truck == 5){			
			GameObject.Find ("truck5_color5").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("truck5_color5").GetComponent <tk2dSprite> ().color.a + 1);
			GameObject.Find("truck5_color5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("truck5_color5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("t5_" + GameManager.Instance.number));
			StartCoroutine(particles_Stop());
		}		
	}

	/// <summary>
	/// Stops the three particle systems of the colour now held in GameManager.number, then plays
	/// the mstar1 effect and sound and slides next_btn in.
	/// </summary>
	IEnumerator particles_Stop()
	{
		yield return new WaitForSeconds(1);
		if (GameManager.Instance.number == 1) {
			
			for(int i=1;i<=3;i++){
			GameObject.Find ("p"+i).GetComponent<ParticleSystem>().Stop();
			}
		}
		if (GameManager.Instance.number == 2) {
			
			for(int i=1;i<=3;i++){
			GameObject.Find ("y"+i).GetComponent<ParticleSystem>().Stop();
			}
		}
		if (GameManager.Instance.number == 3) {
			
			for(int i=1;i<=3;i++){
			GameObject.Find ("b"+i).GetComponent<ParticleSystem>().Stop();
			}
		}
		if (GameManager.Instance.number == 4) {
			
			for(int i=1;i<=3;i++){
			GameObject.Find ("r"+i).GetComponent<ParticleSystem>().Stop();
			}
		}
		if (GameManager.Instance.number == 5) {
			
			for(int i=1;i<=3;i++){
			GameObject.Find ("g"+i).GetComponent<ParticleSystem>().Stop();
			}
		}
		GameObject.Find ("mstar1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("mstar1").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("next_btn"),iTween.Hash ("x" , 3.962955f,"y" , 0.6993451f,"time" , 1f,"easetype" , iTween.EaseType.spring));
		StartCoroutine(buttonTrue());
	}

	IEnumerator buttonTrue ()
	{

		// Re-enables all paint buttons 0.1 seconds after particles_Stop, so the player can paint
		// again with another colour.
		yield return new WaitForSeconds(0.1f);
		for (int i =1 ; i <= 5 ; i ++) {
			GameObject.Find ("paint"+i).GetComponent<tk2dButton>().enabled = true;
		}

	}

	void tabbed_nextLevel6 (){

		// Loads scene 6 by build index.
		Application.LoadLevel (6);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
