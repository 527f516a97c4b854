using UnityEngine;

public class Destination : MonoBehaviour {
    public GameObject[] swari;
    GameObject intiateposition;
    int tamp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // isDroping is a one-shot signal. It is cleared below, so only one passenger is placed for
        // each request.
        if (AppController.isDroping)
        {
            
                // Levels not listed here keep the tamp chosen by the previous drop, which is 0
                // before the first one.
                if(AppController.goToLevel==0)
                {
                    tamp = 0;
                }
                else if (AppController.goToLevel == 1 || AppController.goToLevel == 9)
                {
                    // droping2ndSwarei selects the second passenger and is consumed. The next drop
                    // on this level then falls back to the default index.
                    if(AppController.droping2ndSwarei)
                    {
                        tamp = 2;
                        AppController.droping2ndSwarei = false;
                    }
                    else
                    {
                        tamp = 1;
                    }
                }
                else if (AppController.goToLevel == 2)
                {
                    tamp = 0;
                }
                else if (AppController.goToLevel == 3)
                {
                    if(AppController.droping2ndSwarei)
                    {
                        tamp = 2;
                        AppController.droping2ndSwarei = false;
                    }
                    else
                    {
                        tamp = 4;
                    }
                }
                else if (AppController.goToLevel == 4)
                {
                    tamp = 5;
                }
                else if (AppController.goToLevel == 5)
                {
                    tamp = 0;
                }
                else if (AppController.goToLevel == 6)
                {
                    if (AppController.droping2ndSwarei)
                    {
                        tamp = 2;
                        AppController.droping2ndSwarei = false;
                    }
                    else
                    {
                        tamp = 4;
                    }
                }
                else if (AppController.goToLevel == 7)
                {
                    tamp = 0;
                }
            

            // The scene must contain an object tagged initiatpos. swari needs at least six
            // entries, because index 5 can be chosen.
            intiateposition = GameObject.FindWithTag("initiatpos");
            swari[tamp].SetActive(true);
            // The passenger takes both the position and the rotation of the marker.
            swari[tamp].transform.position = intiateposition.transform.position;
            swari[tamp].transform.rotation = intiateposition.transform.rotation;
            AppController.isDroping = false;
        }
    }
}
