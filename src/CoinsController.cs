/*
 * Shows the saved coin total on a UI label, reading it at start and again on each call to
 * UpdateCoins.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsController : MonoBehaviour {
	
	public Text CoinsLabel;
    int TotalCoins = 0;

    void Start()
    {
        UpdateCoins();
    }

    // Update is called once per frame
    void Update()
    {
        // Logs the cached total every frame.
        Debug.Log(TotalCoins);
    }


    public void UpdateCoins()
    {
        // A missing "Coins" key yields 0.
        TotalCoins = PlayerPrefs.GetInt("Coins");
        CoinsLabel.text = TotalCoins.ToString();
    }
}
