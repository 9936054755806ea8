/*
 * Axis-aligned ellipse that finds the point on its edge in a given angular direction from the
 * origin.
 */
using Calratec.ValueObjects;
using UnityEngine;

namespace Maths
{
    public class Ellipse
    {
        public Vector2 Origin;
        public float RadiusHeight;
        public float RadiusWidth;
        private const int DEGREES_270 = 270;

        public Ellipse(Vector2 origin, float radiusWidth, float radiusHeight)
        {
            Origin = origin;
            RadiusWidth = radiusWidth;
            RadiusHeight = radiusHeight;
        }


        /// <summary>
        /// Intersects the line through the origin with slope tan(270° − angle) with x²/a² + y²/b² =
        /// 1. The sign of the directional angle picks which of the two opposite intersections is
        /// returned. Example: a=2, b=1, slope 0 gives (2,0) as an offset.
        /// </summary>
        public Vector2 GetPoint(Angle angle)
        {
            var adjustedAngle = new Angle(DEGREES_270 - angle.degrees);
            var m = Mathf.Tan(adjustedAngle.degrees * Mathf.Deg2Rad);
            var a = RadiusWidth;
            var b = RadiusHeight;
            var xElli = a*b/Mathf.Sqrt(b*b + a*a*m*m);
            var yElli = a*b*m/Mathf.Sqrt(b*b + a*a*m*m);
            var offset = new Vector2(xElli, yElli) * Mathf.Sign(angle.GetDirectional().degrees);
            return Origin + offset;
        }

        public float GetRadius(Angle angle)
        {
            return Vector2.Distance(Origin, GetPoint(angle));
        }
    }
}
