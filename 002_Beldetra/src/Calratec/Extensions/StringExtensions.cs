/*
 * String helpers that turn Base64, XML and JSON text into objects, trim and reshape text, parse
 * hex colors and enum names, and build Unity rich-text color markup and tagged log lines. The XML
 * and JSON deserializers return null on failure, while the hex, enum and substring helpers let
 * parse and range exceptions escape. ToUpperCamelCase builds on FirstToUpper, and color builds on
 * format.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using UnityEngine;
using System.Globalization;

using System.Runtime.Serialization.Formatters.Binary;
using System.IO;


namespace Calratec.Extensions
{
public static class StringExtensions
{
    public static object DeserializeBinaryToObject( this string theByteString )
    {
        // https://stackoverflow.com/questions/3442534/how-do-convert-between-base64-string-and-byte

        if( string.IsNullOrEmpty( theByteString ) )
            return null;

        // Throws FormatException when the text is not valid Base64; null or empty input has
        // already returned null.
        byte[] bytes = Convert.FromBase64String( theByteString );

        BinaryFormatter bf = new BinaryFormatter();
        var ms = new MemoryStream( bytes );
        return bf.Deserialize( ms );
    }
    public static T DeserializeBinaryToObject<T>(this string theByteString) where T:class
    {
        // https://stackoverflow.com/questions/3442534/how-do-convert-between-base64-string-and-byte

        if( theByteString == null )
            return null;

        T obj = theByteString.DeserializeBinaryToObject() as T;
        if( obj != null)
            return obj;
        try{
            return Convert.ChangeType( obj, typeof(T) ) as T;
        }
        catch( InvalidCastException )
        {
            return null;
        }
    }

    /// <summary>
    /// Any exception while deserializing is logged as a warning with the input text and yields
    /// null. A null input throws from the StringReader, before the try.
    /// </summary>
    public static T DeserializeXmlToObject<T>( this string theXmlString ) where T : class
    {
        var ser = new XmlSerializer( typeof( T ) );
        var stringReader = new StringReader( theXmlString );
        try
        {
            return ser.Deserialize( stringReader ) as T;
        }
        catch( Exception e )
        {
            UnityEngine.Debug.LogWarning( theXmlString + Environment.NewLine + e );
            return null;
        }
    }


    /// <summary>
    /// Returns null when parsing throws or when the deserialized value is not a T.
    /// </summary>
    public static T DeserializeJsonToObject<T>(this string theJSONString) where T : class
    {
        try
        {
            // step 1, parse the JSON data
            var data = FullSerializer.fsJsonParser.Parse(theJSONString);
            // step 2, deserialize the data
            object deserialized = null;
            new FullSerializer.fsSerializer().TryDeserialize(data, typeof(T), ref deserialized);
            return deserialized as T;

        }
        catch (Exception)
        {
            return null;
        }
    }


    /// <summary>
    /// Uppercases the first character with the current culture and keeps the rest, so "hello world"
    /// gives "Hello world". Null and empty strings come back unchanged.
    /// </summary>
    public static string FirstToUpper( this string theString )
    {
        if( !string.IsNullOrEmpty( theString ) )
            return theString[ 0 ].ToString().ToUpper()
                        + string.Join( string.Empty, theString.Substring( 1, theString.Length - 1 ) );
        return theString;
    }

    /// <summary>
    /// Removes only one trailing occurrence, so "a.txt.txt" minus ".txt" gives "a.txt".
    /// </summary>
    public static string RemoveFromEnd( this string theString, string stringToRemove )
    {
        if( theString.EndsWith( stringToRemove ) )
            return theString.Substring( 0, theString.Length - stringToRemove.Length );
        return theString;
    }

    public static string RemoveFromStart( this string theString, string stringToRemove )
    {
        if( theString.StartsWith( stringToRemove ) )
            return theString.Substring( stringToRemove.Length, theString.Length - stringToRemove.Length );
        return theString;
    }

    // works for \r\n and \n
    public static string ReplaceLineEndings(this string theString, string replacementString )
    {
        // The pattern also matches a lone \r, and a \r\n pair is replaced once, not twice.
        return Regex.Replace( theString, @"\r\n?|\n", replacementString );
    }

    public static string ReaccessLineEndings( this string theString )
    {
        return theString.ReplaceLineEndings( Environment.NewLine );
    }

    /// <summary>
    /// Strips tabs, line feeds, carriage returns and spaces, so texts that differ only in that
    /// whitespace become equal.
    /// </summary>
    public static string ToTestString( this string theString )
    {
        return theString
            .Replace( "\t", string.Empty )
            .Replace( "\n", string.Empty )
            .Replace( "\r", string.Empty )
            .Replace( " ", string.Empty );
    }


    // FF00FF
    public static Color HexToColor( this string hex )
    {
        // Appends an opaque alpha pair, so "FF8000" parses as FF8000ff, giving Color32 (255, 128,
        // 0, 255).
        hex += "ff";

        return hex.HexToColorWithAlpha();
    }

    // FF00FFFF
    public static Color HexToColorWithAlpha( this string hex )
    {
        // Reads four two-digit hex pairs from index 0. A leading '#' or fewer than eight
        // characters makes this throw, and characters past the eighth are ignored.
        byte r = byte.Parse( hex.Substring( 0, 2 ), NumberStyles.HexNumber );
        byte g = byte.Parse( hex.Substring( 2, 2 ), NumberStyles.HexNumber );
        byte b = byte.Parse( hex.Substring( 4, 2 ), NumberStyles.HexNumber );
        byte a = byte.Parse( hex.Substring( 6, 2 ), NumberStyles.HexNumber );
        return new Color32( r, g, b, a );
    }

    /// <summary>
    /// For "a[b]c" with "[" and "]", the start is found at 1 and moved to 2, the end is found at 3,
    /// and "b" is returned. A missing start gives empty; a missing end leaves endIndex at -1, and
    /// Substring throws.
    /// </summary>
    public static string ExtractFirstInstance( this string theString, string start, string end )
    {
        int startIndex = theString.IndexOf( start, StringComparison.Ordinal );
        if( startIndex < 0 )
            return string.Empty;
        startIndex += start.Length;
        int endIndex = theString.IndexOf( end, startIndex, StringComparison.Ordinal );

        return theString.Substring( startIndex, endIndex - startIndex );
    }

    // https://stackoverflow.com/questions/5796383/insert-spaces-between-words-on-a-camel-cased-token
    public static string ToUpperCamelCase(this string theString)
    {
        // Marks a boundary before a capital that begins a lowercase run after capitals, before any
        // capital that follows a non-capital, and between a letter and a non-letter.
        Regex r = new Regex(@"
                (?<=[A-Z])(?=[A-Z][a-z]) |
                 (?<=[^A-Z])(?=[A-Z]) |
                 (?<=[A-Za-z])(?=[^A-Za-z])", RegexOptions.IgnorePatternWhitespace);

        theString = r.Replace(theString, " ");

        // "my_HTMLParser" becomes "my _ HTML Parser", splits into my, HTML and Parser, and is
        // joined as "MyHtmlParser".
        var words = theString.Split( new []{ " ", "-", "_" }, StringSplitOptions.RemoveEmptyEntries );

        for( int i = 0; i < words.Length; i++ )
            words[ i ] = words[ i ].ToLower().FirstToUpper();

        return string.Join( string.Empty, words );
    }

    public static T ToEnum<T>(this string theString)
    {
        // Enum.Parse is case-sensitive here and throws ArgumentException for names that are not
        // members.
        return (T)Enum.Parse(typeof(T), theString);
    }
    public static int ToEnumInt<T>(this string theString)
    {
        // The boxed enum unboxes to int only when its underlying type is int; otherwise an
        // InvalidCastException is thrown.
        return (int)Enum.Parse(typeof(T), theString);
    }


    public static string format( this string theString, params object[] objects )
    {
        return string.Format( theString, objects );
    }

    public static string color( this object message, Color color )
    {
        return "<color=#{0}>{1}</color>".format( color.ToHex(), message );
    }

    public static string colorBool( this bool theBool )
    {
        return theBool.ToString().color( theBool ? Color.green : Color.red );
    }

    public static string colorRainbow( this object obj )
    {
        if( obj == null )
            return "NULL".color( ColorExt.GetRainbowColor( 0 ) );
        // The color is picked from the object's hash code, and null is shown as "NULL" in the
        // color for 0.
        return obj.ToString().color( ColorExt.GetRainbowColor( obj.GetHashCode() ) );
    }

    /// <summary>
    /// Puts log tags (see LogTags) in front of the text, e.g. "[CONFIG] [XBOX] text".
    /// </summary>
    public static string Tag( this string theString, params string[] tags )
    {
        string tagged = string.Join( " ", tags );
        // With null or empty text, only the joined tags are returned; with no tags, the result
        // starts with a single space.
        return string.IsNullOrEmpty( theString ) ? tagged : tagged + " " + theString;
    }
}
}
