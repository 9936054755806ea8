/*
 * Result of intersecting a line segment, where a null point means no hit.
 */
using System.Collections.Generic;
using CalraTec.Objects;
using Calratec.Extensions;
using UnityEngine;
using Color = UnityEngine.Color;
using Debug = UnityEngine.Debug;

public class IntersectionData
{
    public Vector2? IntersectionPoint;
    public float r;
    public float s;

    public Line LineSegment { get; set; }

    public bool IsIntersecting()
    {
        return IntersectionPoint != null;
    }

    /// <summary>
    /// A miss gives positive infinity, so when hits are compared by distance, misses come last.
    /// </summary>
    public float GetDistanceFromLineStart()
    {
        return IntersectionPoint == null
            ? float.PositiveInfinity
            : Vector2.Distance(LineSegment.GetStartPoint(), IntersectionPoint.Value);
    }

    /// <summary>
    /// Only a hit adds an entry. The 2D hit is lifted onto the XZ plane at height 0, and the path
    /// point found at theDistance from it is appended even when it is null, so the list can hold
    /// nulls.
    /// </summary>
    public void AddPointOnIntersectingPath(VectorPath vectorPath, Color debugRayColor, float theDistance,
        List<Vector3?> pointDatas, bool shouldDrawRay)
    {
        if (IntersectionPoint == null)
        {
            return;
        }

        var vector3Data =
            vectorPath.GetPointOnPathFromInitialPoint(new Vector3(IntersectionPoint.Value.x, 0, IntersectionPoint.Value.y),
                theDistance, shouldDrawRay);
        pointDatas.Add(vector3Data);

        if (vector3Data != null)
        {
            // Draws the debug ray upward from height 4, using the x and y of GetPlaner as the
            // world x and z.
            var debugRayOrigin = new Vector3(vector3Data.Value.GetPlaner().x, 4, vector3Data.Value.GetPlaner().y);
            if (shouldDrawRay)
            {
                Debug.DrawRay(debugRayOrigin, Vector3.up*100, debugRayColor);
            }
        }
    }
}
