/*
 * Bobs a coin up and down between two fixed heights at a random speed chosen per coin, and holds
 * it still while the time scale is 0.
 */
using UnityEngine;

public class CoinSurvival : MonoBehaviour
{

    private const float y_max = 2.5f;
    private const float y_min = 0.2452117f;

    private bool up;

    private float speed;

    public Vector3 test;


    // Use this for initialization
    void Start()
    {

        // The value is built from a Vector2, so z is 0 and every move resets the coin's z to 0.
        test = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);

        up = true;

        // The step is added once per frame, not per second, so the bob rate follows the frame
        // rate. At 0.03, a full climb from y_min to y_max takes about 76 frames.
        speed = Random.Range(0.01f, 0.05f);

    }

    // Update is called once per frame
    void Update()
    {
        updateVector();
    }

    void coinMovement()
    {

        gameObject.transform.position = test;


    }

    private void updateVector()
    {
        if (Time.timeScale != 0)
        {
            if (up)
            {
                coinUp();
            }
            else
            {
                coinDown();
            }
        }
    }

    private void coinUp()
    {
        test.y += speed;
        if (test.y >= y_max)
        {
            up = false;
        }
        coinMovement();
    }

    private void coinDown()
    {
        test.y -= speed;
        if (test.y <= y_min)
        {
            up = true;
        }
        coinMovement();
    }

}
