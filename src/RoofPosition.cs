using UnityEngine;

/// <summary>
/// Parents each spawned roof piece under RoofParent and places it at the isometric position the
/// roof generator last cached, so pieces appear where the generator stood.
/// </summary>
public class RoofPosition : MonoBehaviour {
	RoofGenerator rb ;
	IsoTransform _isoTransform;
	GameObject go;
	GameObject roofParent;


	void Awake()
	{
		_isoTransform = this.GetOrAddComponent<IsoTransform>();
	}

	void Start () 
	{
		go = GameObject.Find ("Generator_roof");
		roofParent = GameObject.Find ("RoofParent");
		gameObject.transform.SetParent (roofParent.transform);

		rb = go.GetComponent<RoofGenerator> ();
		_isoTransform.Position = new Vector3(rb.positionX, rb.positionY, rb.positionZ);
	}
	

}
