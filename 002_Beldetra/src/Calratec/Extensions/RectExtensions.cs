/*
 * Helpers for UnityEngine.Rect: a NaN/infinity validity test, scaling about a pivot that defaults
 * to the rectangle's center, and conversion to its four edges as Line segments. Every ScaleBy
 * overload funnels into the Vector2-scale, explicit-pivot version.
 */
using UnityEngine;


namespace Calratec.Extensions
{


public static class RectExtensions
{
    /// <summary>
    /// Applies the rule to x, y, width and height in that order and stops at the first true.
    /// </summary>
    public static bool OrCheck(this Rect rect, System.Func<float, bool> checkingRule)
    {
        return checkingRule(rect.x) ||
        checkingRule(rect.y) ||
        checkingRule(rect.width) ||
        checkingRule(rect.height);
    }


    public static bool IsValid( this Rect rect )
    {
        return !(rect.OrCheck(float.IsNaN) || rect.OrCheck(float.IsInfinity));
    }


    public static Rect ScaleBy( this Rect rect, float scale )
    {
        return rect.ScaleBy( scale, rect.center );
    }

    public static Rect ScaleBy( this Rect rect, float scale, Vector2 pivotPoint )
    {
        return rect.ScaleBy( new Vector2( scale, scale ), pivotPoint );
    }

    public static Rect ScaleBy( this Rect rect, Vector2 scale )
    {
        return rect.ScaleBy( scale, rect.center );
    }

    public static Rect ScaleBy( this Rect rect, Vector2 scale, Vector2 pivotPoint )
    {
        // Shifts the pivot to the origin, scales both edges on each axis, then shifts back, so the
        // pivot stays fixed. For example, x range 0..10 scaled by 2 about x = 5 becomes -5..5,
        // then -10..10, then -5..15.
        rect.x -= pivotPoint.x;
        rect.y -= pivotPoint.y;

        rect.xMin *= scale.x;
        rect.xMax *= scale.x;
        rect.yMin *= scale.y;
        rect.yMax *= scale.y;

        rect.x += pivotPoint.x;
        rect.y += pivotPoint.y;

        return rect;
    }

    public static Line[] ToLines( this Rect rect )
    {
        // Edges run min, then (xMax, yMin), then max, then (xMin, yMax), then back to min, each
        // starting where the previous one ends.
        return new Line[]
        {
            new Line( rect.min, new Vector2( rect.xMax, rect.yMin ) ),
            new Line( new Vector2( rect.xMax, rect.yMin ), rect.max ),
            new Line( rect.max, new Vector2( rect.xMin, rect.yMax ) ),
            new Line( new Vector2( rect.xMin, rect.yMax ), rect.min )
        };
    }
}
}
