/*
 * Bobs an object up and down on its IsoTransform. init copies the current position into test.
 * Start picks a random per-frame step between 0.01 and 0.05. Each Update moves test.y toward y_max
 * or y_min and writes test back to the IsoTransform. init must run before the first Update, since
 * _isoTransform is set only there.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CollectableView : View
{
    private IsoTransform _isoTransform;

    public Vector3 test;

    const float y_max = 3.5f;
    const float y_min = 0.8947722f;

    bool up;
    float speed; 
	
    const string PLAYER_NAME = "Santa";

    [Inject]
    public IEventDispatcher viewDispatcher { get; set; }

    internal void init()
    {
        _isoTransform = this.GetOrAddComponent<IsoTransform>();
        test = new Vector3(_isoTransform.Position.x, _isoTransform.Position.y, _isoTransform.Position.z);
        up = true;
    }

    private void Start()
    {
        // The step is applied once per frame, so the bob speed depends on frame rate.
        speed = Random.Range(0.01f, 0.05f);
    }

    private void Update()
    {
        updateVector();
    }
    void coinMovement()
	{     
        _isoTransform.Position = test;
    }
    void updateVector()
    {
        // Movement freezes while the game is paused with a timeScale of 0.
        if (Time.timeScale != 0)
        {
            if (up == true)
            {
                coinUp();
            }
            else
            {
                coinDown();
            }
        }
    }

    void coinUp()
    {
        test.y += speed;
        // The direction flips only after the limit is crossed, so y can overshoot: y = 3.49 with
        // speed 0.03 becomes 3.52, then starts falling.
        if (test.y >= y_max)
        {
            up = false;
        }
        coinMovement();
    }

    void coinDown()
    {
        test.y -= speed;
        if (test.y <= y_min)
        {
            up = true;
        }
        coinMovement();
    }
}
