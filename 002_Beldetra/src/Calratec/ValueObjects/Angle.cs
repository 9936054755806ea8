/*
 * An angle value object in degrees, with tolerant equality and a wrap into the range -180 to 180.
 */
using UnityEngine;
using Calratec.Extensions;

namespace Calratec.ValueObjects
{
    public class Angle
    {
        public float degrees;

        public Angle(float angleInDegrees)
        {
            degrees = angleInDegrees;
        }

        protected bool Equals(Angle other)
        {
            // An exact float comparison, unlike the public Equals, which goes through ComparedTo
            // with float.Epsilon.
            return degrees.Equals(other.degrees);
        }

        public override bool Equals(object theObject)
        {
            var angle = theObject as Angle;
            return angle != null && degrees.ComparedTo(angle.degrees, float.Epsilon);
        }

        public override int GetHashCode()
        {
            return degrees.GetHashCode();
        }

        public static Angle Zero
        {
            // Each access builds a new instance, so SetDegrees on one copy never changes another.
            get { return new Angle(0); }
        }

        public static Angle Deg90
        {
            get { return new Angle(90); }
        }

        public void SetDegrees(float angleInDegrees)
        {
            degrees = angleInDegrees;
        }

        public Angle GetDirectional()
        {
            // Steps by whole turns until the value lies within -180 to 180 inclusive: 370 gives
            // 10, -190 gives 170, 540 gives 180, and both 180 and -180 are kept as they are.
            float temp = degrees;
            while (temp > 180)
            {
                temp -= 360;
            }
            while (temp < -180)
            {
                temp += 360;
            }
            return new Angle(temp);
        }

        public override string ToString()
        {
            return "Degrees: "+degrees;
        }
    }
}
