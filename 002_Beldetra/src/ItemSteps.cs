/*
 * Looks up a scene item through Finder by an ItemId type and exposes it as a StandardItem or
 * GrabbableItem, along with its first animator. Subclasses override GetItem to pick their own id
 * type.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using System.Linq;
using UnityEngine;
using Calratec.UnityExtensions;
using System;
using Beldetra.InteractiveItem;
using Calratec.Common;

/// <summary>
/// Steps taken from <see cref="Beldetra.InteractiveItem.StandardItem"/>.
/// </summary>
public class ItemSteps
{
    public ItemSteps()
    {
    }

    /// <summary>
    /// Uses an "as" cast, so this returns null when the found item is not a StandardItem.
    /// </summary>
    public StandardItem GetItem<T>() where T : ItemId
    {
        return Finder.FindId<T>().Item as StandardItem;
    }

    /// <summary>
    /// Searches for the base ItemId. Overrides narrow the search to a specific id type, and every
    /// other member here goes through this method.
    /// </summary>
    public virtual StandardItem GetItem()
    {
        return GetItem<ItemId>();
    }

    public GrabbableItem GetGrabItem()
    {
        return GetItem() as GrabbableItem;
    }

    public AnimatorReader GetAnimatorReader()
    {
        // Returns null when the item has no animators, and the item subclasses call
        // AssertStateEntered on this result without checking for null.
        if (GetItem().ItemAnimators.Count < 1)
        {
            return null;
        }
        var animator = GetItem().ItemAnimators.FirstOrDefault();
        return new AnimatorReader(animator);
    }

    public UnityEngine.Animator GetFirstAnimator()
    {
        return GetItem().ItemAnimators.FirstOrDefault();
    }

}
