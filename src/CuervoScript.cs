/*
 * Moves the raven along negative z in isometric space at speed units per second. Speed starts at
 * 0, so the raven stays still until another script sets it. onRavenStopped sets the speed, the
 * stop flag and the animator's "stop" parameter together.
 */
using UnityEngine;

public class CuervoScript : MonoBehaviour
{
    public IsoTransform _isoTransform;

    // the direction it moves in
    public Vector3 delta;

    // the speed it moves per second
    public float speed;

    public bool stop;

    public Animator anim;


    // Use this for initialization
    void Start()
    {
        _isoTransform = GetComponent<IsoTransform>();

        speed = 0;

        stop = false;

        delta = new Vector3(0, 0, -1);

        // find the anim
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        ravenMovement();
    }

    void ravenMovement()
    {

        _isoTransform.Translate(delta * speed * Time.deltaTime);

    }

    public void onRavenStopped(int speed, bool stop)
    {

        this.speed = speed;
        this.stop = stop;
        anim.SetBool("stop", stop);
    }
}
