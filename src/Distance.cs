/*
 * Records, once at Start, the offset from go1 to go2 in distancia; it is never refreshed
 * afterwards.
 */
using UnityEngine;

public class Distance : MonoBehaviour 
{
	public GameObject go1;
	public GameObject go2;

	public Vector3 distancia;

	void Awake ()
	{
	}

	void Start () 
	{
		distancia = go2.transform.position - go1.transform.position;
	}
	
	void Update () 
	{

	}


}
