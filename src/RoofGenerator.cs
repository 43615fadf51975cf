/*
 * Moves a roof spawner along x at 3.5 units per second and spawns a roof piece whenever it has
 * travelled more than 4.5 units since the last one, about every 1.3 s. RoofPosition reads the
 * cached position fields.
 */
using UnityEngine;

public class RoofGenerator : MonoBehaviour 
{
	public GameObject roofGO;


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
		// The position is cached before moving, so a spawned roof uses the position from the start
		// of the frame.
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
		Instantiate (roofGO);
        positionX_2 = positionX;
    }

    void movement()
    {

		_isoTransform.Translate (delta * speed * Time.deltaTime);

    }

    void manageDistance()
    {
		distance = positionX - positionX_2;
		if (distance > 4.5f) 
		{  
			generateFloor ();
		}
    }

}
