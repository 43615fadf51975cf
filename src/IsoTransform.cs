using UnityEngine;

/// <summary>
/// Holds an object's position in isometric space. Whenever the position changes, the scene's
/// SortingStrategy, where there is one, resolves the object, which places it on screen.
/// </summary>
public class IsoTransform : MonoBehaviour
{
	private Vector3 _position;
	private SortingStrategy _sorting;

	public Vector3 Position
	{
		get { return _position; }
		set
		{
			_position = value;
			if (_sorting == null)
			{
				_sorting = FindObjectOfType<SortingStrategy>();
			}
			if (_sorting != null)
			{
				_sorting.Resolve(this);
			}
		}
	}

	public void Translate(Vector3 delta)
	{
		Position = _position + delta;
	}
}
