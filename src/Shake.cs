/*
 * Jitters the object every frame to a random point within 50 units of its starting local position,
 * on all three axes. IShake starts true and nothing here changes it, so the shaking branch is the
 * one that runs.
 */
using UnityEngine;

public class Shake : MonoBehaviour {

    private Vector3 OriginalPos;
    private Vector3 UpdatePos;
    private bool IShake = true;

    // Use this for initialization
    void Start () {

        OriginalPos = transform.localPosition;

    }
	
	// Update is called once per frame
	void Update ()
    {
        UpdatePos = this.transform.position;

        if (IShake)
        {
          Tembleque();
        }
        else
        {
            transform.localPosition = UpdatePos;
        }

    }

    void Tembleque()
    {
        transform.localPosition = OriginalPos + Random.insideUnitSphere * 50;
    }
}
