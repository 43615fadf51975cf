/*
 * Moves a spawner along x at 3.5 units per second and instantiates floorGO each time it has gone
 * more than 0.867 units past the last spawn, about every 0.25 s.
 */
using UnityEngine;

public class objectoPosition : MonoBehaviour
{
    public GameObject floorGO;
	public GameObject spectreGO;
	

    public float positionX;
    public float positionX_2;
    public float positionY;
    public float positionZ;

	IsoTransform _isoTransform;
	Vector3 delta;
	float speed;
	public float distance;

    
	void Start () 
    {	
		_isoTransform = this.GetOrAddComponent<IsoTransform>();
		delta = new Vector3 (1, 0, 0);
		speed = 3.5f;
	}
	
    void Update () 
    {
		updatePosition ();
		movement ();     
		manageDistance ();
		
	}

    void updatePosition()
    {
		positionX = _isoTransform.Position.x;
		positionY = _isoTransform.Position.y;
		positionZ = _isoTransform.Position.z;
    }
    
    void generateFloor()
    {
		Instantiate (floorGO);
        // Recording the spawn x resets the distance that manageDistance measures; without it, a
        // tile would spawn every frame once the threshold is passed.
        positionX_2 = positionX;
    }

    void movement()
    {

		_isoTransform.Translate (delta * speed * Time.deltaTime);

    }

    void manageDistance()
    {
		distance = positionX - positionX_2;
		if (distance > 0.867f) 
		{  
			generateFloor ();
		}
    }

}
