/*
 * Reads an enum value's DescriptionAttribute through reflection.
 */
using System;
using System.ComponentModel;


namespace Calratec.Extensions
{


public static class DescriptionExtensions
{
    /// <summary>
    /// An enum value's [Description] text, else its name.
    /// </summary>
    public static string ToDescription<T>( this T value ) where T : struct
    {
        string name = value.ToString();
        // Undefined or combined flag values print as numbers or comma lists that match no field,
        // so GetField gives null and the name is kept.
        var field = typeof( T ).GetField( name );
        if( field != null )
        {
            var attributes = (DescriptionAttribute[])field.GetCustomAttributes( typeof( DescriptionAttribute ), false );
            if( attributes.Length > 0 )
                return attributes[0].Description;
        }
        return name;
    }
}
}
