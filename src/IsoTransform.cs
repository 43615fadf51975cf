using UnityEngine;

/// <summary>
/// Holds an object's position in isometric space. Whenever the position changes, the scene's
/// SortingStrategy, where there is one, resolves the object, which places it on screen.
/// </summary>
public class IsoTransform : MonoBehaviour
{
	private Vector3 _position;

	public Vector3 Position
	{
		get { return _position; }
		set
		{
			_position = value;
			SortingStrategy sorting = FindObjectOfType<SortingStrategy>();
			if (sorting != null)
			{
				sorting.Resolve(this);
			}
		}
	}

	public void Translate(Vector3 delta)
	{
		Position = _position + delta;
	}
}
