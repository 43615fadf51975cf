/*
 * Moves an isometric spawner along x and, on a fixed schedule, spawns either a floor tile or an
 * enemy, weapon, shield or coin. Spawned objects place themselves by reading its public position
 * fields.
 */
using UnityEngine;

public class LevelGenerator : MonoBehaviour
{
	public GameObject floorGO;
	public GameObject spectreGO_11;
	public GameObject spectreGO_12;
	public GameObject spectreGO_13;
	public GameObject spectreGO_21;
	public GameObject spectreGO_31;
	public GameObject woodenSwordGO;
	public GameObject woodenShieldGO;
	public GameObject coin;

	public float positionX;
	public float positionX_2;
	public float positionY;
	public float positionZ;

	IsoTransform _isoTransform;
	Vector3 delta;
	float speed;
	public float distance;
	GameObject parent;
	float timer;

	float floorGenProb;
	float floorGenProb_decreased;
	float nextGenProbTime = 10f;


    void Start()
    {
		_isoTransform = this.GetOrAddComponent<IsoTransform>();
		delta = new Vector3 (1, 0, 0);
		speed = 3.5f;

		floorGenProb = 20;
		floorGenProb_decreased = 2;
        // The first spawn comes at 1.099 s, just after movement begins at 1 s. At 3.5 units per
        // second, a 0.24 s period spaces spawns 0.84 units apart.
        InvokeRepeating("generateFloor", 1.099f, 0.24f);
        
    }

    void Update()
    {
		timer += Time.deltaTime;
		// timer is never reset, so after one second the spawner moves every frame. updatePosition
		// runs before movement, so the cached fields trail by one frame.
		if (timer > 1f) 
		{       
			updatePosition ();
			movement ();     
		}

		if (timer >= nextGenProbTime) 
		{
			decreasedGenProb ();
			nextGenProbTime += 10f;
		}

    }

    

    void updatePosition()
    {
		positionX = _isoTransform.Position.x;
		positionY = _isoTransform.Position.y;
		positionZ = _isoTransform.Position.z;
    }

    void generateFloor()
    {
		// Integer Range excludes the max, so both rolls run from 1 to 100. r2 splits non-floor
		// spawns among the spectres at 30, 20, 15, 10 and 10 %, then 8 % sword, 5 % shield and 2 %
		// coin.
		float r = Random.Range (1, 101);
		float r2 = Random.Range (1, 101);

		if(r >= floorGenProb )
		{ 

            Instantiate(floorGO);
        }
		else if (r2 > 0 && r2 < 31) 
		{
			Instantiate(spectreGO_11);
		}
		else if (r2 >= 31 && r2 < 51) 
		{
			Instantiate(spectreGO_12);
		}

		else if (r2 >= 51 && r2 < 66) 
		{
			Instantiate(spectreGO_13);
		}

		else if (r2 >= 66 && r2 < 76) 
		{
			Instantiate(spectreGO_21);
		}

		else if (r2 >= 76 && r2 < 86) 
		{
			Instantiate(spectreGO_31);
		}

		else if (r2 >= 86 && r2 < 94) 
		{
			Instantiate(woodenSwordGO);
		}

		else if (r2 >= 94 && r2 < 99) 
		{
			Instantiate(woodenShieldGO);
		}

		else if (r2 >= 99 && r2 < 101) 
		{
			Instantiate(coin);
		}
        positionX_2 = positionX;
    }

    void movement()
    {
		_isoTransform.Translate (delta * speed * Time.deltaTime);
    }

    void manageDistance()
    {
		distance = positionX - positionX_2;
        if (distance > 0.865f ) 
		{
			generateFloor();
		}
    }

	void decreasedGenProb()
	{
		// A floor tile needs r at or above floorGenProb: that is 81 % of rolls at 20, and 79 %
		// after the first 10 s, when it becomes 22.
		floorGenProb += floorGenProb_decreased;
	}

}
