/*
 * Drives whole scene flows by loading scenes 0, 1 and 2 and pressing buttons, then reads printed
 * lines, AppController flags and ad states. Each Application.LoadLevel drops the pending Invokes,
 * so in the loops only the last press's delayed steps remain. The timings count 0.25 s frames from
 * that press.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SceneFlowTests : SceneTest
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SplashStartsTheAdNetworksUnlessUnlockedAndLoadsTheMenuAfterSixSeconds(bool adsUnlocked)
    {
        if (adsUnlocked) PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Application.LoadLevel(0);
        // 23 frames reach 5.75 s, still on the splash; the 24th, at 6 s, is the first at which the
        // menu is expected.
        Run(5.75f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(!adsUnlocked, admob.Admob.initialized);
        Assert.Equal(!adsUnlocked, Advertisement.IsReady());
        Assert.Equal(!adsUnlocked, Heyzap.HZInterstitialAd.IsAvailable());
        Assert.Equal(!adsUnlocked, StartApp.StartAppWrapper.adLoaded);
        // Admob prints a shown interstitial only if interstitialReady is set, and loadInterstitial
        // sets it only after initAdmob, so both calls must have run in that order.
        Assert.Equal(adsUnlocked ? 0 : 1, Printed("Admob.showInterstitial()"));
        Run(0.25f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LevelButtonShowsLoadingChoosesTheLevelThenShowsTheAdAndLoadsTheLevelScene()
    {
        for (int n = 1; n <= 20; n++)
        {
            Application.LoadLevel(1);
            Run(0.25f);
            Scenes.Find("level select").GetComponent<GOTOLEVELSS>().pressed(n.ToString());
            Assert.True(Scenes.Find("loading").activeSelf);
            Assert.Equal(n - 1, AppController.goToLevel);
        }
        // Set directly, so the interstitial can print although the splash never ran.
        admob.Admob.interstitialReady = true;
        // After the last press, the ad is expected on the second frame and the level scene on the
        // sixth.
        Run(0.25f);
        Assert.Equal(0, Printed("Admob.showInterstitial()"));
        Run(0.25f);
        Assert.Equal(1, Printed("Admob.showInterstitial()"));
        Run(0.75f);
        Assert.Equal(1, Application.loadedLevel);
        Run(0.25f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void PanelsFollowGreenModeAndBackLoadsTheMenu()
    {
        Application.LoadLevel(1);
        Run(0.25f);
        Assert.False(Scenes.Find("green mode panel").activeSelf);
        Assert.True(Scenes.Find("level panel").activeSelf);
        AppController.IsGreenMod = true;
        Run(0.25f);
        Assert.True(Scenes.Find("green mode panel").activeSelf);
        Assert.False(Scenes.Find("level panel").activeSelf);
        Scenes.Find("level select").GetComponent<GOTOLEVELSS>().pannelBtn("back");
        // The test's own LoadLevel(1) printed the first line, so a second one means back loaded
        // the menu.
        Assert.Equal(2, Printed("Application.LoadLevel(1)"));
    }

    [Fact]
    public void NextSavesTheClearedLevelShowsTheClearAdAndLoadsTheMenu()
    {
        Advertisement.initialized = true;
        // Both networks are ready, so the asserts tell which one the cleared-level path shows.
        Heyzap.HeyzapAds.started = Heyzap.HZInterstitialAd.available = true;
        for (int n = 0; n < 20; n++)
        {
            AppController.goToLevel = n;
            Level().ButtonClick("next");
            // goToLevel n saves levelclear(n+1) with the value n+1; for example, goToLevel 0 saves
            // levelclear1 = 1.
            Assert.Equal(n + 1, PlayerPrefs.GetInt("levelclear" + (n + 1)));
        }
        Assert.True(Scenes.Find("loading").activeSelf);
        // After the last click, the Unity ad is expected on the third frame, with the level scene
        // still there on the fourth and the menu loaded on the fifth.
        Run(0.5f);
        Assert.Equal(0, Printed("Advertisement.Show()"));
        Run(0.25f);
        Assert.Equal(1, Printed("Advertisement.Show()"));
        Assert.Equal(0, Printed("HZInterstitialAd.show()"));
        Run(0.25f);
        Assert.Equal(2, Application.loadedLevel);
        Run(0.25f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void NextAfterAFailedLevelShowsTheFailAdAndClearsTheFlag()
    {
        Advertisement.initialized = true;
        Heyzap.HeyzapAds.started = Heyzap.HZInterstitialAd.available = true;
        AppController.isLevelFailed = true;
        Level().ButtonClick("next");
        Assert.False(AppController.isLevelFailed);
        Run(0.75f);
        Assert.Equal(1, Printed("Admob.showBannerRelative(customLeftBanner, MIDDLE_LEFT, 0, defaultBanner)"));
        Assert.Equal(1, Printed("HZInterstitialAd.show()"));
        Assert.Equal(0, Printed("Advertisement.Show()"));
    }

    [Fact]
    public void ReplyReloadsTheLevelAfterADelayAndMenuLoadsTheSplashAtOnce()
    {
        Level().ButtonClick("reply");
        // Four frames pass with only Level()'s own load printed, and the fifth reloads the level.
        Run(1f);
        Assert.Equal(1, Printed("Application.LoadLevel(2)"));
        Run(0.25f);
        Assert.Equal(2, Printed("Application.LoadLevel(2)"));
        Scenes.Find("level").GetComponent<LEvelController>().ButtonClick("menu");
        // LoadLevel builds the new scene at once through Engine.BuildScene, so the splash exists
        // before any frame runs.
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Scenes.Find("splash"));
    }

    [Fact]
    public void PauseShowsTheMenuFreezesMutesAndShowsOneAdAndResumeUndoesIt()
    {
        LEvelController level = Level();
        admob.Admob.initialized = admob.Admob.interstitialReady = true;
        Heyzap.HeyzapAds.started = Heyzap.HZInterstitialAd.available = true;
        GameObject camera = Scenes.Find("camera");
        level.ButtonClick("pause");
        // Pause is pressed twice, yet one Admob line is expected. showInterstitial clears
        // interstitialReady, so a second call could print nothing. Heyzap is also ready and must
        // stay unshown.
        level.ButtonClick("pause");
        Assert.True(Scenes.Find("pause menu").activeSelf);
        Assert.False(camera.GetComponent<RCC_Camera>().enabled);
        Assert.Equal(RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY
            | RigidbodyConstraints.FreezeRotationZ, camera.GetComponent<Rigidbody>().constraints);
        Assert.Equal(0f, AudioListener.volume);
        // Any scale under 0.001 counts as frozen. At that scale Frame adds almost nothing to
        // scaled time, so pending Invokes barely advance.
        Assert.True(Time.timeScale < 0.001f);
        Assert.Equal(1, Printed("Admob.showInterstitial()"));
        Assert.Equal(0, Printed("HZInterstitialAd.show()"));
        level.ButtonClick("resume");
        Assert.False(Scenes.Find("pause menu").activeSelf);
        Assert.True(camera.GetComponent<RCC_Camera>().enabled);
        Assert.Equal(RigidbodyConstraints.None, camera.GetComponent<Rigidbody>().constraints);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData("steering", false, true)]
    [InlineData("tilt", true, false)]
    [InlineData("leftRight", false, false)]
    public void SteeringButtonsSetTheCarControllersMode(string button, bool accelerometer, bool steeringWheel)
    {
        LEvelController level = Level();
        // Each row starts both settings opposite to the expected ones, so the button must write
        // every value.
        RCC_Settings.Instance.useAccelerometerForSteering = !accelerometer;
        RCC_Settings.Instance.useSteeringWheelForSteering = !steeringWheel;
        level.ButtonClick(button);
        Assert.Equal(accelerometer, RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.Equal(steeringWheel, RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void HornPlaysTheHornClip()
    {
        Level().hornCall();
        Assert.Equal(1, Printed("AudioSource.PlayOneShot(horn)"));
    }
}
