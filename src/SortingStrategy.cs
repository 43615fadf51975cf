using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sorting strategy is an abstract base class that takes care of resolving IsoTransforms (that is, sorting them)
/// before getting rerendered. Do not use this class directly. Instead, use concrete strategies such as
/// <see cref="HeuristicSorting"/>.
/// </summary>
public abstract class SortingStrategy : MonoBehaviour
{
	/// <summary>
	/// Resolve an element before rendering, which will usually involve sorting. Calling this method should
	/// effectively notify the sorting strategy it needs to re-sort all entities before the next render.
	/// </summary>
	/// <param name="isoTransform">Iso transform.</param>
	public abstract void Resolve(IsoTransform isoTransform);

	/// <summary>
	/// Re-sorts all entities.
	/// </summary>
	public abstract void Sort();

	/// <summary>
	/// Gets the list of all tracked entities.
	/// </summary>
	/// <value>The entities.</value>
	public abstract IEnumerable<IsoTransform> Entities { get; }

	/// <summary>
	/// Remove the specified gameObject from the tracked entities to no longer be sorted.
	/// </summary>
	/// <param name="isoTransform">Iso transform.</param>
	public abstract void Remove(IsoTransform isoTransform);
}
