/*
 * Parents each spawned floor tile under FloorParent and places it at the isometric position the
 * pathway generator last cached, so tiles appear where the generator stood.
 */
using UnityEngine;

public class FloorPosition : MonoBehaviour {
	LevelGenerator lb;
	IsoTransform _isoTransform;
	GameObject go;
	GameObject floorParent;


	void Awake()
	{
		_isoTransform = this.GetOrAddComponent<IsoTransform>();
	}

	void Start () 
	{
		go = GameObject.Find ("Generator_pathway");
		floorParent = GameObject.Find ("FloorParent");
		gameObject.transform.SetParent (floorParent.transform);

		lb = go.GetComponent<LevelGenerator> ();
		_isoTransform.Position = new Vector3(lb.positionX, lb.positionY, lb.positionZ);
	}
	

}
