/*
 * Parents a spawned enemy under Parent and sets its x to 0.8 beyond the pathway generator's cached
 * x.
 */
using UnityEngine;

public class SpectresPosition : MonoBehaviour 
{
	LevelGenerator lb;
	IsoTransform _isoTransform;
	GameObject go;
	GameObject parent;

	const float DISTANCIA=0.8f; //distancia entre el spectre y el suelo que coordenada x = 0.8f;


	void Awake()
	{
		_isoTransform = this.GetOrAddComponent<IsoTransform>();
	}

	void Start () 
	{
		go = GameObject.Find ("Generator_pathway");
		parent = GameObject.Find ("Parent");
		gameObject.transform.SetParent (parent.transform);

		lb = go.GetComponent<LevelGenerator> ();

		// Only x comes from the generator; y and z keep the prefab's own values.
		_isoTransform.Position = new Vector3(lb.positionX+DISTANCIA, _isoTransform.Position.y , _isoTransform.Position.z );
	}
	

}
