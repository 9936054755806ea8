using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;
using FullSerializer;


namespace Calratec.Extensions
{


/// <summary>
/// The writing side of StringExtensions' Deserialize*ToObject and of ByteArrayExtensions.
/// </summary>
public static class SerializeExtensions
{
    /// <summary>
    /// JSON through FullSerializer, as DeserializeJsonToObject reads it back; throws when the
    /// object cannot be serialized.
    /// </summary>
    public static string SerializeToJson<T>( this T theObject )
    {
        fsData data;
        new fsSerializer().TrySerialize( typeof( T ), theObject, out data ).AssertSuccess();
        return fsJsonPrinter.CompressedJson( data );
    }

    /// <summary>
    /// The JSON text as UTF-8 bytes, as DeserializeToObject reads them back.
    /// </summary>
    public static byte[] SerializeToBytes<T>( this T theObject )
    {
        return Encoding.UTF8.GetBytes( theObject.SerializeToJson() );
    }

    /// <summary>
    /// A base64 string of the binary-formatted object, as DeserializeBinaryToObject reads it back.
    /// </summary>
    public static string SerializeToBinary( this object theObject )
    {
        BinaryFormatter bf = new BinaryFormatter();
        var ms = new MemoryStream();
        bf.Serialize( ms, theObject );
        return Convert.ToBase64String( ms.ToArray() );
    }

    /// <summary>
    /// XML text, as DeserializeXmlToObject reads it back.
    /// </summary>
    public static string SerializeToXml<T>( this T theObject )
    {
        var ser = new XmlSerializer( typeof( T ) );
        var stringWriter = new StringWriter();
        ser.Serialize( stringWriter, theObject );
        return stringWriter.ToString();
    }
}
}
