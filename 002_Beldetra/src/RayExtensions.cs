/*
 * Tests whether a ray hits triangle p1, p2, p3 with the Möller–Trumbore method, solving for
 * barycentric u, v and ray distance t.
 */
using UnityEngine;

public class RayExtensions
{
    public static bool Intersect( Vector3 p1, Vector3 p2, Vector3 p3, Ray ray )
    {
        Vector3 A = p2 - p1;
        Vector3 B = p3 - p1;

        Vector3 P = Vector3.Cross( ray.direction, B );
        float dot = Vector3.Dot( A, P );

        // A near-zero determinant means the ray is parallel to the triangle's plane. Either face
        // can be hit, since only dot's magnitude is tested.
        if( dot > -float.Epsilon && dot < float.Epsilon )
            return false;

        float inv_dot = 1.0f / dot;

        Vector3 T = ray.origin - p1;

        float u = Vector3.Dot( T, P ) * inv_dot;
        if( u < 0.0f || u > 1.0f )
            return false;

        Vector3 Q = Vector3.Cross( T, A );

        float v = Vector3.Dot( ray.direction, Q ) * inv_dot;
        if( v < 0.0f || u + v > 1.0f )
            return false;

        float t = Vector3.Dot( B, Q ) * inv_dot;

        // Only hits in front of the ray origin count.
        if( t > float.Epsilon )
            return true;

        return false;
    }
}
