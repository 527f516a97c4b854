/*
 * Checks the level scene's timer and coin labels by the text they hold after a given number of
 * 0.25 s frames.
 */
using UnityEngine;
using Xunit;

public class LabelTests : SceneTest
{
    [Fact]
    public void TimerShowsTheChosenLevelsTimeCountingDownToZero()
    {
        // Level 3 (goToLevel 2) has 120 s in the example's level; the first frame took 0.25 s.
        AppController.goToLevel = 2;
        Level();
        // One 0.25 s frame has run, leaving 119.75 s; Run(1f) adds four frames, leaving 118.75 s,
        // and Run(200f) adds 800, overshooting zero, where the label must stop at zeros.
        Assert.Equal("01 : 59 : 075", Scenes.Label("timer"));
        Run(1f);
        Assert.Equal("01 : 58 : 075", Scenes.Label("timer"));
        Run(200f);
        Assert.Equal("00 : 00 : 000", Scenes.Label("timer"));
    }

    [Fact]
    public void CoinLabelShowsTheSavedCoinsAndFollowsUpdateCoins()
    {
        Level();
        // The constructor empties PlayerPrefs, so no coins are saved at this point.
        Assert.Equal("0", Scenes.Label("coins"));
        PlayerPrefs.SetInt("Coins", 120);
        Scenes.Find("coins").GetComponent<CoinsController>().UpdateCoins();
        Assert.Equal("120", Scenes.Label("coins"));
        Run(0.25f);
        Assert.Equal(1, Printed("Debug.Log(120)"));
    }
}
