/*
 * A MonoBehaviour with empty Start and Update bodies, so attaching it adds no behaviour.
 */
using UnityEngine;

public class PathwayGeneratorView : MonoBehaviour
{

	
	 void Start()
	{

		
	}


	void Update()
	{
		
	}
}
