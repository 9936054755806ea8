/*
 * Adds a Transform extension that reports whether two transforms agree in both position and
 * rotation.
 */
using Calratec.Extensions;
using UnityEngine;

namespace UnityWrapppers.Extensions
{
    public static class UnityTransformExtensions
    {
        public static bool CompareTo(this Transform firstTransform, Transform secondTransform)
        {
            // The rotation check is skipped when the positions differ, and scale is never
            // compared.
            return firstTransform.position.CompareTo(secondTransform.position) && firstTransform.rotation.CompareTo(secondTransform.rotation);
        }
    }
}
