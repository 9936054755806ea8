/*
 * Converts a RectTransform's world corners into a screen-space bounding rectangle, and resets its
 * local position, rotation and scale.
 */
using UnityEngine;


namespace Calratec.Extensions
{

public static class RectTransformExtensions
{
    public static Rect GetScreenRect( this RectTransform rectTransform )
    {
        Vector3[] corners = new Vector3[ 4 ] { Vector3.zero, Vector3.zero, Vector3.zero, Vector3.zero };
        rectTransform.GetWorldCorners( corners );

        // Starting the bounds at plus and minus infinity lets the first corner set all four of
        // them.
        float xMin = float.PositiveInfinity, xMax = float.NegativeInfinity, yMin = float.PositiveInfinity, yMax = float.NegativeInfinity;
        // Takes the min and max of the four converted corners, so a rotated rect yields its
        // axis-aligned bounding box on screen.
        for( int i = 0; i < 4; i++ )
        {
            var screenCoord = RectTransformUtility.WorldToScreenPoint( null, corners[ i ] );
            if( screenCoord.x < xMin )
                xMin = screenCoord.x;
            if( screenCoord.x > xMax )
                xMax = screenCoord.x;
            if( screenCoord.y < yMin )
                yMin = screenCoord.y;
            if( screenCoord.y > yMax )
                yMax = screenCoord.y;
            corners[ i ] = screenCoord;
        }
        return new Rect( xMin, yMin, xMax - xMin, yMax - yMin );
    }

    public static void ZeroOutLocals( this RectTransform rectTransform )
    {
        rectTransform.localPosition = Vector3.zero;
        rectTransform.localRotation = Vector3.zero.ToQuaternion();
        rectTransform.localScale = Vector3.one;
    }
}
}
