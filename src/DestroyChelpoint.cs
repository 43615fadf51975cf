/*
 * Hides this checkpoint object as soon as a collider tagged "Player" enters its 2D trigger.
 */
using UnityEngine;

public class DestroyChelpoint : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            gameObject.SetActive(false);
        }



    }

}
