using UnityEngine;


namespace Calratec.Extensions
{


public static class FloatExtensions
{
    /// <summary>
    /// True when the two values differ by no more than tolerance.
    /// </summary>
    public static bool ComparedTo( this float value, float other, float tolerance )
    {
        return Mathf.Abs( value - other ) <= tolerance;
    }
}
}
