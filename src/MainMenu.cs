/*
 * Starts the menu's background music if it is not already playing, then slides the truck, text,
 * character, play and rate objects to fixed positions over one second with an exponential
 * ease-out. play_game loads scene index 1 and rateus hands off to TsAdsManager.RateUs; neither is
 * called within this class.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		// Checking isPlaying first means that coming back to the menu while the music is running
		// does not restart it from the beginning, since Play on a playing source starts over.
		if(GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying==false)
		{
			GameObject.Find("BgSound").GetComponent<AudioSource>().Play(); // play music
		}
		objects_ComeInside();
	}
	
	private void objects_ComeInside()
	{
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-2.29f,"y",-1.084188f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("x",2.08f,"y",0.65f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("character"),iTween.Hash("x",3.678972f,"y",-1.98183f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",1.629617f,"y",-1.46f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("x",1.649709f,"y",-2.64f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
	}
	
	private void play_game()
	{
		Debug.Log("play_game");
		
		Application.LoadLevel(1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void rateus ()
	{
		TsAdsManager.RateUs();
	}
	
	
	
}
