using UnityEngine;

namespace Calratec.Extensions
{

/// <summary>
/// Named colours beyond the engine's own, for coloured log text, a rainbow to pick from by number,
/// and a colour's hex code.
/// </summary>
public static class ColorExt
{
    public static Color orange { get { return new Color( 1f, 0.5f, 0f ); } }
    public static Color purple { get { return new Color( 0.5f, 0f, 0.5f ); } }
    public static Color darkRed { get { return new Color( 0.55f, 0f, 0f ); } }
    public static Color lightBlue { get { return new Color( 0.68f, 0.85f, 0.9f ); } }
    public static Color pink { get { return new Color( 1f, 0.75f, 0.8f ); } }
    public static Color gold { get { return new Color( 1f, 0.84f, 0f ); } }
    public static Color silver { get { return new Color( 0.75f, 0.75f, 0.75f ); } }

    /// <summary>
    /// RRGGBBAA from the 0-255 bytes, e.g. Color.red gives "FF0000FF", for rich-text color tags.
    /// </summary>
    public static string ToHex( this Color color )
    {
        Color32 color32 = color;
        return color32.r.ToString( "X2" ) + color32.g.ToString( "X2" ) + color32.b.ToString( "X2" ) + color32.a.ToString( "X2" );
    }

    private static readonly Color[] rainbow =
    {
        Color.red, orange, Color.yellow, Color.green, Color.blue, Color.cyan, purple
    };

    /// <summary>
    /// The same number always gives the same colour; any int, negative too, wraps onto the
    /// rainbow.
    /// </summary>
    public static Color GetRainbowColor( int number )
    {
        int index = number % rainbow.Length;
        if( index < 0 )
            index += rainbow.Length;
        return rainbow[index];
    }
}
}
