/*
 * Compares rotations component by component through FloatExtensions.ComparedTo, and reads their
 * euler angles.
 */
using UnityEngine;


namespace Calratec.Extensions
{


public static class RotationExtensions
{
    private const float DEFAULT_TOLERANCE = 0.0001f;

    /// <summary>
    /// True when every component is within tolerance of the other's.
    /// </summary>
    public static bool CompareTo( this Quaternion rotation, Quaternion other, float tolerance = DEFAULT_TOLERANCE )
    {
        // A rotation q and its negation -q turn alike yet return false here, since each stored
        // component, with its sign, is compared.
        return rotation.x.ComparedTo( other.x, tolerance ) &&
        rotation.y.ComparedTo( other.y, tolerance ) &&
        rotation.z.ComparedTo( other.z, tolerance ) &&
        rotation.w.ComparedTo( other.w, tolerance );
    }

    public static Vector3 ToEularAngle( this Quaternion rotation )
    {
        return rotation.eulerAngles;
    }
}
}
