/*
 * Adds no members to AnimatorId; its type alone tags the animator object.
 */
using UnityEngine;

internal class InventoryAnimatorId : AnimatorId
{
}
