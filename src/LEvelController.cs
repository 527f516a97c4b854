/*
 * Handles every button in a level scene through ButtonClick, which compares its string argument
 * against fixed command names to pause, resume, restart, go to the next level, return to the menu
 * or switch the steering mode. It reads and writes static flags on AppController and the
 * RCC_Settings singleton, so its effect depends on those shared values. Ads run on Invoke timers:
 * a banner is removed and shown again 0.15 s later, and each interstitial helper tries several
 * providers in a fixed fallback order. For "next" and "reply", the ad is invoked at 0.6 s and the
 * scene load at 1.2 s, so the ad call happens before the load.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class LEvelController:MonoBehaviour{
	public GameObject pauseMenu;
	public GameObject loadingObj;
	public GameObject Cam_Object;
	public GameObject soundfail;
	public GameObject soundsuccess;
	public AudioClip clickButton;
	public AudioClip horn;
	private AudioSource aud;
	private bool ispaused;
/// <summary>
/// Both steering flags start false, the same state the "leftRight" command sets, so every level
/// begins in button steering.
/// </summary>
void Start(){	
	RCC_Settings.Instance.useAccelerometerForSteering=false;
	RCC_Settings.Instance.useSteeringWheelForSteering=false;
	ispaused=false;
		admob.Admob.Instance().removeBanner("defaultBanner");
		// The "defaultBanner" id is removed first and then shown again after 0.15 s through
		// loadSmartBanner.
		Invoke("loadSmartBanner",0.15f);
		// Click and hornCall use this AudioSource, so the GameObject needs one before any button
		// is pressed.
		aud=GetComponent<AudioSource>();
}
void Update(){
		
}
	void loadSmartBanner(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0,"defaultBanner");
	}
	void loadCustomBanner(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.customLeftBanner, admob.AdPosition.MIDDLE_LEFT, 0,"defaultBanner");
	}
	void Click(){
		aud.PlayOneShot(clickButton);
	}
	void loadToNext(){
		// Always loads scene index 1, whatever level was finished.
		Application.LoadLevel(1);
	}
	void reLoad(){
		Application.LoadLevel(Application.loadedLevel);
	}
	public void hornCall(){
		aud.PlayOneShot(horn);
	}
/// <summary>
/// Each branch is a separate if; the command strings differ, so at most one branch runs, and an
/// unknown string only plays the click.
/// </summary>
public void ButtonClick(string s){
	Click();
		if (s == "next") {
			// Time scale goes back to 1 before any Invoke because Invoke delays run on scaled
			// time: at the pause value of 0.000001, a 0.6 s delay would take 600000 real seconds.
			Time.timeScale = 1.0f; 
			loadingObj.SetActive(true);
			// The flag chooses between the two ad orders and is then cleared, so the next call
			// defaults to showClearAd.
			if(AppController.isLevelFailed==true){
				Invoke("showFailAd",0.6f);
				AppController.isLevelFailed=false;
			}else{
				Invoke("showClearAd",0.6f);
			}
			soundfail.SetActive(false);
			soundsuccess.SetActive(false);
			// For goToLevel n from 0 to 19, key "levelclear(n+1)" gets the value n+1; for example,
			// goToLevel 4 stores "levelclear5" = 5. Any other value saves nothing.
			if(AppController.goToLevel==0){
				PlayerPrefs.SetInt("levelclear1",1 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==1){
				PlayerPrefs.SetInt("levelclear2",2 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==2){
				PlayerPrefs.SetInt("levelclear3",3 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==3){
				PlayerPrefs.SetInt("levelclear4",4 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==4){
				PlayerPrefs.SetInt("levelclear5",5 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==5){
				PlayerPrefs.SetInt("levelclear6",6 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==6){
				PlayerPrefs.SetInt("levelclear7",7 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==7){
				PlayerPrefs.SetInt("levelclear8",8 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==8){
				PlayerPrefs.SetInt("levelclear9",9 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==9){
				PlayerPrefs.SetInt("levelclear10",10 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==10){
				PlayerPrefs.SetInt("levelclear11",11 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==11){
				PlayerPrefs.SetInt("levelclear12",12 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==12){
				PlayerPrefs.SetInt("levelclear13",13 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==13){
				PlayerPrefs.SetInt("levelclear14",14 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==14){
				PlayerPrefs.SetInt("levelclear15",15 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==15){
				PlayerPrefs.SetInt("levelclear16",16 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==16){
				PlayerPrefs.SetInt("levelclear17",17 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==17){
				PlayerPrefs.SetInt("levelclear18",18 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==18){
				PlayerPrefs.SetInt("levelclear19",19 );
				PlayerPrefs.Save();
			}
			if(AppController.goToLevel==19){
				PlayerPrefs.SetInt("levelclear20",20 );
				PlayerPrefs.Save();

			}
			loadingObj.SetActive(false);
			loadingObj.SetActive(true);
			AppController.isFind=false;
			AppController.gameEnd=false;
			AppController.IsNext=true;
			AudioListener.volume=1.0f;
			Invoke("loadToNext",1.2f);
		}
		if(s=="reply"){
			Time.timeScale = 1.0f; 
			if(AppController.isLevelFailed==true){
				Invoke("showFailAd",0.6f);
				AppController.isLevelFailed=false;
			}else{
				Invoke("showClearAd",0.6f);
			}
			soundfail.SetActive(false);
			soundsuccess.SetActive(false);
			AppController.isPicking=false;
			AppController.destroyBusStop=false;
			AppController.destroyBusStop=false;
			// Reloads the scene that is open now, after the same 1.2 s wait that "next" uses.
			Invoke("reLoad",1.2f);
			AudioListener.volume=1.0f;
		}
		if(s=="menu"){
			Time.timeScale = 1.0f; 
			soundfail.SetActive(false);
			soundsuccess.SetActive(false);
			AppController.isPicking=false;
			// Goes to scene 0 at once, with no ad and no delay.
			Application.LoadLevel(0);
			AudioListener.volume=1.0f;
	
		}
		if(s=="resume"){
		Time.timeScale = 1.0f; 
		soundfail.SetActive(false);
		soundsuccess.SetActive(false);
		// Undoes the pause branch: the camera script is enabled again, its rigidbody constraints
		// are cleared, the sound comes back and the top banner replaces the side one.
		Cam_Object.GetComponent<RCC_Camera>().enabled=true;
		Cam_Object.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		AppController.isPicking=false;
		pauseMenu.SetActive(false);
		ispaused=false;
		admob.Admob.Instance().removeBanner("defaultBanner");
		Invoke("loadSmartBanner",0.15f);
		AudioListener.volume=1.0f;
	}
	if(s=="pause"){
		soundfail.SetActive(false);
		soundsuccess.SetActive(false);
		AppController.isPicking=true;
		// The camera rigidbody is fully frozen and its RCC_Camera disabled, so the view stays
		// still behind the pause menu.
		Cam_Object.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationX |RigidbodyConstraints.FreezeRotationY|RigidbodyConstraints.FreezeRotationZ|RigidbodyConstraints.FreezePosition;
		Cam_Object.GetComponent<RCC_Camera>().enabled=false;
		pauseMenu.SetActive(true);
		AudioListener.volume=0.0f;
		// ispaused lets the interstitial show only once per pause; resume clears it, so the next
		// pause can show another.
		if(ispaused==false){
				admob.Admob.Instance().removeBanner("defaultBanner");
				if (Advertisement.IsReady()){
					Advertisement.Show();
				}else{
					if (admob.Admob.Instance().isInterstitialReady()){
						admob.Admob.Instance().showInterstitial();
						admob.Admob.Instance().loadInterstitial();
					}else{
						if (Heyzap.HZInterstitialAd.IsAvailable()){
							Heyzap.HZInterstitialAd.fetch();
							Heyzap.HZInterstitialAd.show();
						}else{
							StartApp.StartAppWrapper.loadAd();
							StartApp.StartAppWrapper.showAd();
						}
					}
				}

			ispaused=true;
			}
			loadCustomBanner();
		// Time is slowed to almost nothing, not set to zero, and this line runs after the ad
		// calls.
		Time.timeScale = 0.000001f; 
	}
	// Each steering command sets both flags, so only one input mode is on at a time.
	if(s=="steering"){
		RCC_Settings.Instance.useAccelerometerForSteering=false;
		RCC_Settings.Instance.useSteeringWheelForSteering=true;
	}
	if(s=="tilt"){
		RCC_Settings.Instance.useAccelerometerForSteering=true;
		RCC_Settings.Instance.useSteeringWheelForSteering=false;
	}
	if(s=="leftRight"){
		RCC_Settings.Instance.useAccelerometerForSteering=false;
		RCC_Settings.Instance.useSteeringWheelForSteering=false;
	}
	}

	void showClearAd(){
		// Tries Unity Ads, then the admob interstitial (loading the next one after it is shown),
		// then Heyzap, and falls back to StartApp.
		if (Advertisement.IsReady()){
			Advertisement.Show();
		}else{
			if (admob.Admob.Instance().isInterstitialReady()){
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
			}else{
				if (Heyzap.HZInterstitialAd.IsAvailable()){
					Heyzap.HZInterstitialAd.fetch();
					Heyzap.HZInterstitialAd.show();
				}else{
					StartApp.StartAppWrapper.loadAd();
					StartApp.StartAppWrapper.showAd();
				}
			}
		}
	}
	void showFailAd(){
		// Shows the side banner first, then tries Heyzap before Unity Ads, admob and StartApp, the
		// reverse priority of showClearAd's first two.
		admob.Admob.Instance().showBannerRelative(admob.AdSize.customLeftBanner, admob.AdPosition.MIDDLE_LEFT, 0,"defaultBanner");
		if (Heyzap.HZInterstitialAd.IsAvailable()){
			Heyzap.HZInterstitialAd.fetch();
			Heyzap.HZInterstitialAd.show();
		}else{
			if (Advertisement.IsReady()){
				Advertisement.Show();
			}else{
				if (admob.Admob.Instance().isInterstitialReady()){
					admob.Admob.Instance().showInterstitial();
					admob.Admob.Instance().loadInterstitial();
				}else{
					StartApp.StartAppWrapper.loadAd();
					StartApp.StartAppWrapper.showAd();
				}
			}
		}
	}
}
