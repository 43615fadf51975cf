/*
 * Obtains the object's IsoTransform in Awake and, in Start, sets its isometric position to the
 * positionX, positionY and positionZ values read from the LevelGenerator on the "Generator" object
 * at that moment. Awake runs before Start, so _isoTransform is ready when the position is written.
 */
using UnityEngine;

/// <summary>
/// This simple script handles an object's isometric sorting.
/// </summary>
public class SimpleIsoObjectController : MonoBehaviour
{
    private LevelGenerator lb;
    private IsoTransform _isoTransform;

    private GameObject go;
	//------------------------------------------
	// Awake
	//------------------------------------------

	private void Awake()
	{
		_isoTransform = this.GetOrAddComponent<IsoTransform>();


	}

    //------------------------------------------
	// Start
	//------------------------------------------
	private void Start ()
	{
        go = GameObject.Find("Generator");

        lb = go.GetComponent<LevelGenerator>();

        _isoTransform.Position = new Vector3(lb.positionX, lb.positionY, lb.positionZ);
  
        
	} 
	
	//------------------------------------------
	// Update
	//------------------------------------------
	private void Update ()
	{


	}
}
