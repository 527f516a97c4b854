/*
 * Hides its own game object whenever AnimCall runs.
 */
using UnityEngine;

public class CoinsAnimation : MonoBehaviour {

    void Start()
    {
    
    }
    void Update()
    {

    }
    void AnimCall()
    {
        gameObject.SetActive(false);
    }
}
