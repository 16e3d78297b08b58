/*
 * Start clears GameManager.s_truck and calls ShowAdmobInterstitial; selected_truck stores the
 * tapped number in s_truck, calls InitializeAdmobInterstitial and loads scene 2.
 */
using UnityEngine;

public class TruckSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.s_truck = 0;
		TsAdsManager.ShowAdmobInterstitial ();
	}

	void selected_truck (int num)
	{
		TsAdsManager.InitializeAdmobInterstitial ();	
		GameManager.Instance.s_truck = num;
		Debug.Log ("GameManager.Instance.s_truck In Selection value : "+GameManager.Instance.s_truck);

		Application.LoadLevel (2);
	}

	void Update () {
	
	}
}
