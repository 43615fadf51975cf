/*
 * Starts the camera at the "FinalPoint" object and eases it toward the "CameraPoint" object every
 * frame. Its speed grows by 0.1 each second until the camera comes within one unit of the target
 * on x, where Speed is pinned to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelCamera : MonoBehaviour
{

	Transform Santa;
    Transform FinalPoint;
	public float Speed = 0.2f;

	// Use this for initialization
	void Start ()
    {

        Santa = GameObject.FindGameObjectWithTag("CameraPoint").transform;

        FinalPoint = GameObject.FindGameObjectWithTag("FinalPoint").transform;

        transform.position = FinalPoint.position;

        StartCoroutine(Tiempo());
    }

	// Update is called once per frame
	void Update ()
    {
        // On x and y the camera closes a fraction of the remaining gap, scaled by frame time and
        // Speed. For example, a 10 unit gap at Speed 0.5 and 0.02 s moves it 0.1. On z it jumps
        // the whole way to 10 units behind the target. Translate works in the camera's own axes by
        // default, while the gaps are measured in world space.
        transform.Translate((Santa.position.x - transform.position.x) * Time.deltaTime * Speed,
				(Santa.position.y - transform.position.y) * Time.deltaTime * Speed, (Santa.position.z - transform.position.z - 10));

        if (transform.localPosition.x <= Santa.localPosition.x + 1)
            Speed = 1;
        
    }

    IEnumerator Tiempo()
    {
        
        yield return new WaitForSeconds(1);
        
    	Speed += 0.1f;
    
        // Each run starts the next one before it ends, so a single chain keeps adding 0.1 per
        // scaled second for as long as the camera lives.
        StartCoroutine(Tiempo());
    }
}
