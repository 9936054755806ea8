using UnityEngine;


namespace Calratec.Extensions
{


public static class ColorExtensions
{
    /// <summary>
    /// RRGGBBAA, as rich text's color tag takes it.
    /// </summary>
    public static string ToHex( this Color color )
    {
        Color32 color32 = color;
        return color32.r.ToString( "X2" ) + color32.g.ToString( "X2" ) + color32.b.ToString( "X2" ) + color32.a.ToString( "X2" );
    }
}
}
