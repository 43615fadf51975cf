/*
 * Places each isometric object at its screen position when it is resolved and records every object
 * seen so far, with no depth ordering. Resolve both positions and records, Remove drops an object
 * from the record, and Sort does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Heuristic sorting is an alternative way of sorting Isometric entities in contrast to the traditional Axial Entity-Pair sorting.
/// This implementation places each resolved entity at its calculated screen position and tracks it in a set.
/// </summary>
public class HeuristicSorting : SortingStrategy
{
    // Most sorting strategies will track entities using an 'entities' list
    // However, HeuristicSorting's implementation will place visited entities through Resolve() in a HashSet instead.
    private HashSet<IsoTransform> _entities = new HashSet<IsoTransform>();

    #region implemented abstract members of SortingStrategy

    public override void Resolve(IsoTransform isoTransform)
    {
        // Note: Normally, in other sorting strategies, the 'Resolve' methods would sort and track other entities here.
        // In this particular HeuristicSorting implementation, we only set the position to a calculated isometric position
        // and add the entity to a set as visited.

        isoTransform.transform.position = Isometric.IsoToScreen(isoTransform.Position);
        // The set ignores repeat adds, so resolving the same object every frame keeps a single
        // entry.
        _entities.Add(isoTransform);
    }

    /// <summary>
    /// Returns the live set itself, so a Resolve or Remove call made while a caller is enumerating
    /// it throws InvalidOperationException.
    /// </summary>
    public override IEnumerable<IsoTransform> Entities { get { return _entities; } }

    public override void Remove(IsoTransform isoTransform)
    {
        _entities.Remove(isoTransform);
    }

    public override void Sort()
    {
    }
    #endregion
}
