/*
 * IsPrefab returns false for every object passed to it.
 */
using UnityEngine;


namespace Calratec.UnityExtensions
{


public static class ObjectExtensions
{
	public static bool IsPrefab(this Object theObject)
	{
        return false;
	}
}
}
