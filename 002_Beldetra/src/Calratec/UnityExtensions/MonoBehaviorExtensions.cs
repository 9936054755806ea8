/*
 * Returns the first object of a type found by Resources.FindObjectsOfTypeAll for which IsPrefab is
 * false, or null if none qualifies. The assert variant passes that result to AssertIsNotNull. The
 * MonoBehaviour receiver is not used in the search.
 */
using System.Linq;
using UnityEngine;


namespace Calratec.UnityExtensions
{


public static class MonoBehaviorExtensions
{

	public static T FindFirstInstance<T>( this MonoBehaviour monoBehavior )
	    where T : UnityEngine.Object
    {
        return Resources.FindObjectsOfTypeAll<T>().ToList().FirstOrDefault(x => !x.IsPrefab() );
    }

    public static T FindFirstInstanceWithAssert<T>( this MonoBehaviour monoBehavior )
        where T : UnityEngine.Object
    {
        var theInstance = monoBehavior.FindFirstInstance<T>();
        AssertionExtensions.objectAssertionExtensions.AssertIsNotNull<T>( theInstance );

        return theInstance;
    }
}
}
