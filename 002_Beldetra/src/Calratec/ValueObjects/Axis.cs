/*
 * Wraps a 2D input axis and caches its unit direction, so callers can read the raw value, the
 * normalized value and whether it points anywhere.
 */
using Calratec.Extensions;
using UnityEngine;

namespace Calratec.ValueObjects
{
    public class Axis
    {
        private readonly Vector2 _nonMovingAxis = Vector2.zero;
        private Vector2 _theAxis;
        /// <summary>
        /// Set only through SetAxis from the constructor, so the pair stays in step: (3,4) stores
        /// (0.6,0.8).
        /// </summary>
        private Vector2 _theAxisNormlized;

        public Axis(Vector2 theAxis)
        {
            SetAxis(theAxis);
        }

        protected bool Equals(Axis other)
        {
            return GetValue()
                .Equals(other.GetValue());
        }

        public override int GetHashCode()
        {
            int result = GetValue()
                .GetHashCode();
            return result;
        }

        public override bool Equals(object theObject)
        {
            var other = theObject as Axis;
            // The exact type check makes an Axis never equal to an instance of a subclass.
            if (other == null || GetType() != other.GetType())
            {
                return false;
            }

            return GetValue()
                .CompareTo(other.GetValue());
        }

        public Vector2 GetNormalized()
        {
            return _theAxisNormlized;
        }

        public bool IsMoving()
        {
            // Unity's normalized returns a zero vector for a zero-length input, so an Axis of
            // (0,0) reports not moving.
            return !_theAxisNormlized.CompareTo(_nonMovingAxis);
        }

        public override string ToString()
        {
            return "\r\nAxis: " + _theAxis + "\r\nNormlized: " + _theAxisNormlized;
        }

        public Vector2 GetValue()
        {
            return _theAxis;
        }

        private void SetAxis(Vector2 theAxis)
        {
            _theAxis = theAxis;
            _theAxisNormlized = _theAxis.normalized;
        }
    }
}
