/*
 * Sets up several ad networks when a scene starts, shows one AdMob interstitial once it is ready,
 * and loads the next scene after six seconds. Awake clears the shared SplAdmob flag, and Update or
 * ShowInterstitial sets it after an interstitial is shown, which stops Update from polling.
 */
using UnityEngine;
using StartApp;

public class AdInitialization : MonoBehaviour {

	public static bool SplAdmob = false;

	// Use this for initialization
	void Awake () {

		// Restores normal time, because Invoke runs on scaled time and a paused earlier scene
		// would otherwise hold back the six-second scene change.
		Time.timeScale=1;
		SplAdmob = false;
		Invoke ("ShowNextLevel", 6);

			
		// Ad setup runs only while ADSUNLOCK is 0, which is also what GetInt returns when the key
		// was never saved.
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0){
        	admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID","YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        	admob.Admob.Instance().loadInterstitial();
        	admob.Admob.Instance().showBannerRelative(admob.AdSize.customLeftBanner, admob.AdPosition.MIDDLE_LEFT,0,"defaultBanner");
        	UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

			Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
			Heyzap.HZInterstitialAd.Fetch();

		StartAppWrapper.init();
		StartAppWrapper.loadAd();
		}
	}


	
	// Update is called once per frame
	void Update () {
	
	 if(!SplAdmob)
		{
		if(admob.Admob.Instance().isInterstitialReady())
		{
		admob.Admob.Instance().showInterstitial();
		SplAdmob = true;
		}
		
		else 
		{
		// Until an interstitial is ready, Update calls loadInterstitial again every frame.
		admob.Admob.Instance().loadInterstitial();
		}
		}

	}


	void ShowNextLevel(){
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel (Application.loadedLevel + 1);
		
	}

	void ShowInterstitial(){
		
		if(admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
			SplAdmob = true;
		}
	}





}
