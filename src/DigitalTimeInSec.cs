using UnityEngine;
using UnityEngine.UI;

public class DigitalTimeInSec : MonoBehaviour {

    public Text timeLabel;
    public float[] levelTotaltime;
    private float levelTime;
    float minutes;
    float seconds;
    float fraction;

   
    void Start () {

        // The one level scene serves every level, so the chosen level's entry is read.
        levelTime = levelTotaltime[AppController.goToLevel];
    }

   
    void Update () {

        // Counts down with the frames and stops at zero.
        levelTime -= Time.deltaTime;
        if (levelTime < 0) levelTime = 0;
        minutes = Mathf.Floor(levelTime / 60); //Divide the levelTime by sixty to get the minutes.
        seconds = Mathf.Floor(levelTime % 60);//Use the remainder for the seconds.
        // For example, 125.37 s gives minutes 2, seconds 5 and fraction 37, shown as "02 : 05 :
        // 037".
        fraction = (levelTime * 100) % 100;
        timeLabel.text = string.Format("{0:00} : {1:00} : {2:000}", minutes, seconds, fraction);

    }
}
