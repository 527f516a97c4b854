/*
 * Reveals a list of cylinder objects one at a time through shared AppController state. Start
 * resets the shared counter, hides every cylinder and shows the first; afterwards, each time
 * another script raises iscylender while the counter is below the array length, the cylinder at
 * the counter is shown.
 */
using UnityEngine;

public class CubeScript : MonoBehaviour {
    public GameObject[] cylinders;
    public static int index = 0;
    void Start()
    {
        AppController.counter = 0;
        // Upper bound for AppController.counter, published as a static.
        index = cylinders.Length;
        foreach (GameObject obj in cylinders)
        {
            obj.active = false;

        }
        cylinders[AppController.counter].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (AppController.counter == index)
        {

        }
        if (AppController.counter < index && AppController.iscylender == true)
        {
            cubeController();
            // Clearing the flag makes each raise reveal one cylinder only.
            AppController.iscylender = false;
        }
    
    }
    void cubeController()
    {
        if (cylinders[AppController.counter] != null)
        {

            cylinders[AppController.counter].SetActive(true);
        }
    }
}
