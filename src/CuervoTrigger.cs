/*
 * Sets the linked raven's speed to 3 when an object named "Santa" enters this 2D trigger, which
 * starts its movement.
 */
using UnityEngine;

public class CuervoTrigger : MonoBehaviour
{


    public GameObject ravenGO;

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.name == "Santa")
        {

            CuervoScript ravenScript = ravenGO.GetComponent<CuervoScript>();

            ravenScript.speed = 3;
        }


    }

}
