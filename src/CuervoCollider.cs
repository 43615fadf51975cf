/*
 * Stops the parent raven when an object tagged "Stick" touches this child collider, by passing
 * speed 0 and stop true to the parent's CuervoScript.
 */
using UnityEngine;

public class CuervoCollider : MonoBehaviour
{
    // the parent
    private GameObject ravenGO;

    // Use this for initialization
    void Start()
    {

        ravenGO = gameObject.transform.parent.gameObject;

    }

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "Stick")
        {
            CuervoScript ravenScript = ravenGO.GetComponent<CuervoScript>();

            int Speed = 0;

            bool stopped = true;

            ravenScript.onRavenStopped(Speed, stopped);
        }


    }
}
