/*
 * Transform helpers that find a component on a transform or its nearest ancestor, reset or copy
 * position and rotation in world or local space, and format a transform for logs. Scale is left
 * untouched by each reset and copy.
 */
using Calratec.Extensions;
using UnityEngine;


public static class TransformExtensions
{
    /// <summary>
    /// Checks this transform first, then recurses through its parents, and returns null if nothing
    /// up to the root has a T.
    /// </summary>
    public static T FindFromParent<T>( this Transform theTransform ) where T : Component
    {
        T component = theTransform.GetComponent<T>();

        if( component != null )
            return component;

        if( theTransform.parent == null )
            return null;

        return theTransform.parent.FindFromParent<T>();
    }

    public static void ZeroOut( this Transform theTransform )
    {
        theTransform.position = new Vector3( 0, 0, 0 );
        theTransform.rotation = new Vector3( 0, 0, 0 ).ToQuaternion();
    }

    public static void ZeroOutLocal( this Transform theTransform )
    {
        theTransform.localPosition = new Vector3( 0, 0, 0 );
        theTransform.localRotation = new Vector3( 0, 0, 0 ).ToQuaternion();
    }

    /// <summary>
    /// Copies the world pose, so both transforms coincide whatever their parents are. PlaceLocalTo
    /// copies local values, which match in world space only under the same parent.
    /// </summary>
    public static void PlaceTo( this Transform theTransform, Transform placingTransform )
    {
        theTransform.position = placingTransform.position;
        theTransform.rotation = placingTransform.rotation;
    }

    public static void PlaceLocalTo( this Transform theTransform, Transform placingTransform )
    {
        theTransform.localPosition = placingTransform.localPosition;
        theTransform.localRotation = placingTransform.localRotation;
    }

    public static string ToStr(this Transform transform)
    {
        return "Position: {0}   Rotation: {1}    Name: {2}".format(
            transform.position.ToStr(),
            transform.rotation.eulerAngles.ToStr(),
            transform.name );
    }
}
