/*
 * Deactivates every object whose collider enters this 2D trigger, whatever its tag.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour
{

    private void OnTriggerEnter2D(Collider2D col)
    {


        col.gameObject.SetActive(false);

    }
}
