using UnityEngine;
using UnityWrappers;


namespace Calratec.Extensions
{


public static class Vector3Extensions
{
    private const float DEFAULT_TOLERANCE = 0.0001f;
    private const float POINT_SIZE = 0.1f;

    /// <summary>
    /// Reads the vector as euler angles in degrees.
    /// </summary>
    public static Quaternion ToQuaternion( this Vector3 eulerAngles )
    {
        return Quaternion.Euler( eulerAngles );
    }

    public static Vector3 SetX( this Vector3 vector, float x )
    {
        return new Vector3( x, vector.y, vector.z );
    }

    public static Vector3 SetY( this Vector3 vector, float y )
    {
        return new Vector3( vector.x, y, vector.z );
    }

    public static Vector3 SetZ( this Vector3 vector, float z )
    {
        return new Vector3( vector.x, vector.y, z );
    }

    /// <summary>
    /// The ground plane: world x and z become Vector2 x and y.
    /// </summary>
    public static Vector2 GetPlaner( this Vector3 vector )
    {
        return new Vector2( vector.x, vector.z );
    }

    /// <summary>
    /// True when every component is within tolerance of the other's.
    /// </summary>
    public static bool CompareTo( this Vector3 vector, Vector3 other, float tolerance = DEFAULT_TOLERANCE )
    {
        return vector.x.ComparedTo( other.x, tolerance ) &&
        vector.y.ComparedTo( other.y, tolerance ) &&
        vector.z.ComparedTo( other.z, tolerance );
    }

    /// <summary>
    /// Euler angles from 0 to 360 turned to -180 to 180, so each sign tells a direction.
    /// </summary>
    public static Vector3 ToDirectionalAngles( this Vector3 eulerAngles )
    {
        return new Vector3( Mathf.DeltaAngle( 0f, eulerAngles.x ), Mathf.DeltaAngle( 0f, eulerAngles.y ), Mathf.DeltaAngle( 0f, eulerAngles.z ) );
    }

    public static string ToStr( this Vector3 vector )
    {
        return "({0:F4}, {1:F4}, {2:F4})".format( vector.x, vector.y, vector.z );
    }

    /// <summary>
    /// The world point that lies on the target camera's view where this world point lies on the
    /// source camera's view, at the same distance from the camera.
    /// </summary>
    public static Vector3 PositionOnAnotherCamera( this Vector3 position, IUnityCamera sourceCamera, IUnityCamera targetCamera )
    {
        return targetCamera.ViewportToWorldPoint( sourceCamera.WorldToViewportPoint( position ) );
    }

    /// <summary>
    /// Draws a small cross at the point in the scene view.
    /// </summary>
    public static void DrawPoint( this Vector3 point, Color color )
    {
        Debug.DrawLine( point - Vector3.right * POINT_SIZE, point + Vector3.right * POINT_SIZE, color );
        Debug.DrawLine( point - Vector3.up * POINT_SIZE, point + Vector3.up * POINT_SIZE, color );
        Debug.DrawLine( point - Vector3.forward * POINT_SIZE, point + Vector3.forward * POINT_SIZE, color );
    }
}
}
