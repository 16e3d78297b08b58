/*
 * Holds the app's ad setup and store links. On the first Start it copies the Inspector IDs into
 * static fields, choosing the Apple banner and interstitial IDs on iPhone. It then creates and
 * shows an AdMob banner, loads an AdMob interstitial, initializes Unity Ads and caches a
 * Chartboost interstitial. Other classes call the static methods, such as ShowUnityAd from
 * TruckStickering, without a reference to this component, which is why the configuration lives in
 * statics. RateUs and LoadMoreFun open store pages unless GameManager reports the exit dialog as
 * enabled.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using System;

public class TsAdsManager : MonoBehaviour {

		[Header("Google Ad Id's")]
		public string PSBannerID=string.Empty;
		[Space(8)]
		public string PSInterstitialID=string.Empty;
		[Space(8)]
		public string PSUnityID= string.Empty;
		[Space(20)]
		public string GooglePackage=string.Empty;

		[Space(8)]
		[Header("Apple Ad Id's")]
		public string APBannerID= string.Empty;	
		[Space(8)]
		public string APInterstitialID=string.Empty;
		[Space(8)]
		public string APUnityID=string.Empty;	
		[Space(8)]
		public string AppleURL=string.Empty;
	
		
		[Space(20)]
		public AMPosition BannerPosition;
		[Space(20)]
		public AccountName GameAccount;
	
		public bool IOSBannerTest;
		
		private static string AMBannerLoc=null;
		private static string AMInterstitialLoc=null;
		private static string AndroidUnityIDLoc=null;
		private static string IOSUnityIDLoc=null;
		private static string AppleUrlLoc=null;
		private static string BannerPosLoc=null;
		private static string GooglePackageLoc=null;
		private static string AccountNameLoc = null;
		private static bool BannerTestLoc=false;
		/// <summary>
		/// Static, so it stays set across scene loads: later instances of this component skip setup
		/// and reuse the banner and interstitial created by the first one.
		/// </summary>
		public static bool FirstTimeFlag=false;
		public static BannerView banner; 
		public static InterstitialAd interstitial; 
		
		void Start () 
	   {
			if(!FirstTimeFlag){
			FirstTimeFlag= true;
			BannerPosLoc=BannerPosition.ToString();
			AccountNameLoc=GameAccount.ToString();
			AMBannerLoc=PSBannerID;
			AMInterstitialLoc=PSInterstitialID;
			AndroidUnityIDLoc=PSUnityID;
			IOSUnityIDLoc=APUnityID;
			AppleUrlLoc=AppleURL;
			GooglePackageLoc=GooglePackage;
			// Only the AdMob IDs are switched here; the Unity Ads game ID is picked by platform
			// inside InitializeUnityAds.
			if(Application.platform==RuntimePlatform.IPhonePlayer){
				AMBannerLoc=APBannerID;
				AMInterstitialLoc=APInterstitialID;
			}
			
			// These calls must come after the assignments above, as they read the static copies
			// rather than the Inspector fields.
			InitializeAdmobBanner();
			InitializeAdmobInterstitial();
			InitializeUnityAds();
			InitializeChartboost();
			}
	  }


	
		#region[Admob Methods]
		private static void InitializeAdmobBanner(){
			
			if(BannerPosLoc.Equals("Top")){
					banner = new BannerView(AMBannerLoc, AdSize.SmartBanner,AdPosition.Top);
			}else{
					banner = new BannerView(AMBannerLoc, AdSize.SmartBanner,AdPosition.Bottom);
			}
			
			AdRequest request = new AdRequest.Builder().Build();
			banner.LoadAd(request);
			banner.Show();

		}
		
		
		
							//////////////////  ADMOB INTERSTITIAL INTIALIZATION/////////
		public static void InitializeAdmobInterstitial(){

			interstitial = new InterstitialAd(AMInterstitialLoc);
			// When an interstitial is closed this method runs again, building and loading a new
			// InterstitialAd so the next ShowAdmobInterstitial has one to show.
			interstitial.OnAdClosed += (sender, args) => InitializeAdmobInterstitial();
			
			AdRequest request = new AdRequest.Builder().Build();
			interstitial.LoadAd(request);
			
		}
		
						//////////////////  SHOW ADMOB INTERSTITIAL/////////
						public static void ShowAdmobInterstitial(){

							interstitial.Show();
							
						}
						
						private static AdRequest createAdRequest(){

							return new AdRequest.Builder().Build();
							}

		
		public void VisibleAdmob()
		{
			banner.Show();
		}
	
		public void HideAdmob()
		{
			banner.Hide();
		}

		#endregion
	

		#region[Unity Ads]
		public void InitializeUnityAds(){
		
			string gameId = AndroidUnityIDLoc;
			if(Application.platform==RuntimePlatform.IPhonePlayer)
				gameId = IOSUnityIDLoc;
			
			if(UnityEngine.Advertisements.Advertisement.isSupported)
					UnityEngine.Advertisements.Advertisement.Initialize(gameId);
		}
		
		public static void ShowUnityAd(){
			
			// Prefers a ready Unity ad and otherwise falls back to the AdMob interstitial.
			if(UnityEngine.Advertisements.Advertisement.IsReady())
			{
				UnityEngine.Advertisements.Advertisement.Show();
			}else{
				ShowAdmobInterstitial();
			}
		}

		#endregion
		
		#region[Chartboost Ads]
		
		
		private void InitializeChartboost(){

			Chartboost.cacheInterstitial(CBLocation.Default);
		}
	
		public static void ShowChartboost(){

				Chartboost.showInterstitial(CBLocation.Default);
		}
		
		#endregion

		#region[Button Methods]  
		
		public static void RateUs()
		{
			
			if(!GameManager.Instance.b_ExitDialogEnable)
				Application.OpenURL(Application.platform==RuntimePlatform.IPhonePlayer ? AppleUrlLoc : "market://details?id="+GooglePackageLoc);
		 
	       		 
		}
		
		public static void LoadMoreFun()
		{
			
			if(!GameManager.Instance.b_ExitDialogEnable)
			 {
						// AccountNameLoc is the GameAccount enum name, so the match is exact and
						// case-sensitive; a name not listed opens nothing.
						if(AccountNameLoc.Equals("JalvaNex"))
						{
							 Application.OpenURL("market://search?q=pub:Sample Publisher A");
						}
						
						else if(AccountNameLoc.Equals("GarleTec"))
						{
							
							Application.OpenURL("market://search?q=pub:Sample Publisher B");
						}
						else if(AccountNameLoc.Equals("BrameFen"))
						{
							
							Application.OpenURL("market://search?q=pub:Sample Publisher C");
						}
						else if(AccountNameLoc.Equals("TalriZa"))
						{
							
							Application.OpenURL("market://search?q=pub:Sample Publisher D");
						}
						else if(AccountNameLoc.Equals("BrataLio"))
						{
							
							Application.OpenURL("market://search?q=pub:Sample Publisher E");
						}
						else if(AccountNameLoc.Equals("SelvaLin"))
						{
							
							Application.OpenURL("market://search?q=pub:Sample Publisher F");
						}
						else if(AccountNameLoc.Equals("RenbeBex"))
						{
							
							Application.OpenURL("market://search?q=pub:Sample Publisher G");
						}
						
			 }
				
		}
		#endregion
		
}
