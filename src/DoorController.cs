/*
 * While AppController.IsDoorOpening is set, moves this object toward the object tagged "Player".
 * Each frame it fires the animator's "open" trigger if within 25 units of it and "close"
 * otherwise.
 */
using UnityEngine;

public class DoorController : MonoBehaviour
{

    public float speed;
    GameObject playerLimo;
    GameObject YellowCar;
    Animator anim;
    float step;


    void Start()
    {
        playerLimo = GameObject.FindWithTag("Player");
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (AppController.IsDoorOpening)
        {
            // Speed is in units per second; at 60 fps with speed 10 the step is about 0.17.
            step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, playerLimo.transform.position, step);

            if (Vector3.Distance(playerLimo.transform.position, transform.position) < 25f)
            {
                anim.SetTrigger("open");
            }
            else
            {
                anim.SetTrigger("close");
            }

        }
    }


}
