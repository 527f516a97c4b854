/*
 * Places one passenger object at the scene's "initiatpos" marker each time AppController.isDroping
 * is raised. The current level, together with the droping2ndSwarei flag, selects which element of
 * swari is used. The element is activated, given the marker's position and rotation, and isDroping
 * is cleared, so each raise of the flag produces one drop.
 */
using UnityEngine;

public class Destination : MonoBehaviour {
    public GameObject[] swari;
    GameObject intiateposition;
    int passengerIndex;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Runs only on frames after another script sets isDroping.
        if (AppController.isDroping)
        {
            
                // Levels not listed here keep the passenger index chosen by the previous drop, which is 0
                // before the first one.
                if(AppController.goToLevel==0)
                {
                    passengerIndex = 0;
                }
                else if (AppController.goToLevel == 1 || AppController.goToLevel == 9)
                {
                    // On levels 1, 9, 3 and 6 the flag picks index 2 and is consumed. For example,
                    // on level 3 a drop with the flag set uses index 2, and the next drop without
                    // it uses index 4.
                    if(AppController.droping2ndSwarei)
                    {
                        passengerIndex = 2;
                        AppController.droping2ndSwarei = false;
                    }
                    else
                    {
                        passengerIndex = 1;
                    }
                }
                else if (AppController.goToLevel == 2)
                {
                    passengerIndex = 0;
                }
                else if (AppController.goToLevel == 3)
                {
                    if(AppController.droping2ndSwarei)
                    {
                        passengerIndex = 2;
                        AppController.droping2ndSwarei = false;
                    }
                    else
                    {
                        passengerIndex = 4;
                    }
                }
                else if (AppController.goToLevel == 4)
                {
                    passengerIndex = 5;
                }
                else if (AppController.goToLevel == 5)
                {
                    passengerIndex = 0;
                }
                else if (AppController.goToLevel == 6)
                {
                    if (AppController.droping2ndSwarei)
                    {
                        passengerIndex = 2;
                        AppController.droping2ndSwarei = false;
                    }
                    else
                    {
                        passengerIndex = 4;
                    }
                }
                else if (AppController.goToLevel == 7)
                {
                    passengerIndex = 0;
                }
            

            // The marker is looked up on every drop, and the index must be within swari.
            intiateposition = GameObject.FindWithTag("initiatpos");
            swari[passengerIndex].SetActive(true);
            swari[passengerIndex].transform.position = intiateposition.transform.position;
            swari[passengerIndex].transform.rotation = intiateposition.transform.rotation;
            // Clearing the flag stops this block from running again next frame.
            AppController.isDroping = false;
        }
    }
}
