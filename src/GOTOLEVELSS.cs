/*
 * Drives the level-select menu. Start hides the loading object, clears the end-of-game and
 * bus-stop flags and restores normal time scale. Every frame one of two panels is shown according
 * to AppController.IsGreenMod. A level button calls pressed, which stores the chosen level in
 * AppController.goToLevel, shows the loading object and schedules an ad at 0.3 seconds and the
 * level scene at 1.5 seconds. The back button returns to scene index 1.
 */
using UnityEngine;

public class GOTOLEVELSS : MonoBehaviour {
	
	public GameObject[] panelArry;
	public GameObject loadingObj;

   void Start()
   {
        loadingObj.SetActive(false);
        AppController.gameEnd = false;
        AppController.destroyBusStop = false;
       // Resets the time scale to 1, since it could still be altered when this scene is entered.
       Time.timeScale = 1;

   }

	void Update () {
		// Panel 0 is shown in green mode and panel 1 otherwise; both must be assigned.
		if (AppController.IsGreenMod) {
			panelArry [0].SetActive (true);
			panelArry [1].SetActive (false);
		} else {
			panelArry [0].SetActive (false);
			panelArry [1].SetActive (true);
		}
	}

	/// <summary>
	/// Any string other than "back" does nothing.
	/// </summary>
	public void pannelBtn (string btn){
		if (btn == "back") {
            Application.LoadLevel(1);
		}
	}

    /// <summary>
    /// Shows the banner at middle left and the interstitial, then loads another interstitial.
    /// </summary>
    void showAdd()
    {
                  admob.Admob.Instance().showBannerRelative(admob.AdSize.customLeftBanner, admob.AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
        admob.Admob.Instance().showInterstitial();
        admob.Admob.Instance().loadInterstitial();
    }
    /// <summary>
    /// Scene index 2 is the single level scene, which reads goToLevel to set itself up.
    /// </summary>
    void loadToNextLevel()
    {


		Application.LoadLevel (2);
     
    }

    void loading()
    {

        loadingObj.SetActive(true);
    }
	/// <summary>
	/// Each string from "1" to "20" maps to goToLevel one lower, so "5" sets level 4. Any other
	/// string only removes the banner.
	/// </summary>
	public void pressed(string s){
		if (s == "1") {
            loadingObj.SetActive(true);
            Invoke("showAdd", 0.3f);
            Invoke("loadToNextLevel", 1.5f);
			// Storing the level right after the Invoke calls is enough, because the scene load
			// waits 1.5 seconds.
			AppController.goToLevel = 0;
		}
		else if(s=="2")
		{
            loadingObj.SetActive(true);
            Invoke("showAdd", 0.3f);
            Invoke("loadToNextLevel", 1.5f);
                       AppController.goToLevel =1;
		}
        else if (s == "3")
       {
           loadingObj.SetActive(true);
           Invoke("showAdd", 0.3f);
           Invoke("loadToNextLevel", 1.5f);
           AppController.goToLevel =2;
		}
		else if(s=="4")
		{
            loadingObj.SetActive(true);
            Invoke("showAdd", 0.3f);
            Invoke("loadToNextLevel", 1.5f);
                       AppController.goToLevel =3;
		}
        else if (s == "5")
       {
           loadingObj.SetActive(true);
           Invoke("showAdd", 0.3f);
           Invoke("loadToNextLevel", 1.5f);
                      AppController.goToLevel =4;
		}
		else if(s=="6")
		{
            loadingObj.SetActive(true);
            Invoke("showAdd", 0.3f);
            Invoke("loadToNextLevel", 1.5f);
                       AppController.goToLevel =5;
		}
		else if(s=="7")
		{
            loadingObj.SetActive(true);
            Invoke("showAdd", 0.3f);
            Invoke("loadToNextLevel", 1.5f);
                       AppController.goToLevel =6;
		}
		else if(s=="8")
		{
            loadingObj.SetActive(true);
            Invoke("showAdd", 0.3f);
            Invoke("loadToNextLevel", 1.5f);
                       AppController.goToLevel =7;
		}
		else if(s=="9")
		{
            loadingObj.SetActive(true);
            Invoke("showAdd", 0.3f);
            Invoke("loadToNextLevel", 1.5f);
                       AppController.goToLevel =8;
		}
        // This chain starts with a plain if, but because the strings differ, at most one branch
        // runs.
        if (s == "10")
       {
           loadingObj.SetActive(true);
           Invoke("showAdd", 0.3f);
           Invoke("loadToNextLevel", 1.5f);
           AppController.goToLevel = 9;
       }
        else if (s == "11")
       {
           loadingObj.SetActive(true);
           Invoke("showAdd", 0.3f);
           Invoke("loadToNextLevel", 1.5f);
           AppController.goToLevel = 10;
       }
        else if (s == "12")
       {
           loadingObj.SetActive(true);
           Invoke("showAdd", 0.3f);
           Invoke("loadToNextLevel", 1.5f);
           AppController.goToLevel = 11;
       }
        else if (s == "13")
          {
              loadingObj.SetActive(true);
              Invoke("showAdd", 0.3f);
              Invoke("loadToNextLevel", 1.5f);
              AppController.goToLevel = 12;
          }
        else if (s == "14")
          {
              loadingObj.SetActive(true);
              Invoke("showAdd", 0.3f);
              Invoke("loadToNextLevel", 1.5f);
              AppController.goToLevel = 13;
          }
        else if (s == "15")
           {
               loadingObj.SetActive(true);
               Invoke("showAdd", 0.3f);
               Invoke("loadToNextLevel", 1.5f);
               AppController.goToLevel = 14;
           }
        else if (s == "16")
           {
               loadingObj.SetActive(true);
               Invoke("showAdd", 0.3f);
               Invoke("loadToNextLevel", 1.5f);
               AppController.goToLevel = 15;
           }
        else if (s == "17")
           {
               loadingObj.SetActive(true);
               Invoke("showAdd", 0.3f);
               Invoke("loadToNextLevel", 1.5f);
               AppController.goToLevel = 16;
           }
        else if (s == "18")
           {
               loadingObj.SetActive(true);
               Invoke("showAdd", 0.3f);
               Invoke("loadToNextLevel", 1.5f);
               AppController.goToLevel = 17;
           }
        else if (s == "19")
           {
               loadingObj.SetActive(true);
               Invoke("showAdd", 0.3f);
               Invoke("loadToNextLevel", 1.5f);
               AppController.goToLevel = 18;
           }
        else if (s == "20")
           {
               loadingObj.SetActive(true);
               Invoke("showAdd", 0.3f);
               Invoke("loadToNextLevel", 1.5f);
               AppController.goToLevel = 19;
           }

        // Runs as soon as pressed is called, so the banner is removed before showAdd displays it
        // again at 0.3 seconds.
        admob.Admob.Instance().removeBanner("defaultBanner");
    }
}
