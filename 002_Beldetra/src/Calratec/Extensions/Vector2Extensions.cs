using UnityEngine;
using Calratec.ValueObjects;


namespace Calratec.Extensions
{


public static class Vector2Extensions
{
    private const float DEFAULT_TOLERANCE = 0.0001f;

    /// <summary>
    /// True when both components are within tolerance of the other's.
    /// </summary>
    public static bool CompareTo( this Vector2 vector, Vector2 other, float tolerance = DEFAULT_TOLERANCE )
    {
        return vector.x.ComparedTo( other.x, tolerance ) &&
        vector.y.ComparedTo( other.y, tolerance );
    }

    /// <summary>
    /// The turn from this direction to the other on the ground plane (x right, y forward), from
    /// -180 to 180 degrees, clockwise positive as a turn about Unity's up axis: from up to right
    /// is 90.
    /// </summary>
    public static Angle GetAngleTo( this Vector2 from, Vector2 to )
    {
        float cross = from.x * to.y - from.y * to.x;
        float dot = from.x * to.x + from.y * to.y;
        return new Angle( -Mathf.Atan2( cross, dot ) * Mathf.Rad2Deg );
    }

    /// <summary>
    /// The turn from the given direction to this one, as GetAngleTo measures it.
    /// </summary>
    public static Angle GetAngleFrom( this Vector2 to, Vector2 from )
    {
        return from.GetAngleTo( to );
    }
}
}
