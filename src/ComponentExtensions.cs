using UnityEngine;

public static class ComponentExtensions
{
	/// <summary>
	/// Returns the component of type T on this component's object, adding one when there is none.
	/// </summary>
	public static T GetOrAddComponent<T>(this Component component) where T : Component
	{
		T found = component.GetComponent<T>();
		return found != null ? found : component.gameObject.AddComponent<T>();
	}
}
