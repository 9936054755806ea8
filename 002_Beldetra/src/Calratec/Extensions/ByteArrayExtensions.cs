using System.Text;


namespace Calratec.Extensions
{


public static class ByteArrayExtensions
{
    /// <summary>
    /// Reads bytes written by SerializeToBytes; null gives null.
    /// </summary>
    public static T DeserializeToObject<T>( this byte[] theBytes ) where T : class
    {
        if( theBytes == null )
            return null;
        return Encoding.UTF8.GetString( theBytes ).DeserializeJsonToObject<T>();
    }
}
}
