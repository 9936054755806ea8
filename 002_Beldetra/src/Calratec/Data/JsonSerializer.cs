using System;
using UnityEngine;
using Calratec.Extensions;

namespace Calratec.Data
{
    /// <summary>
    /// Turns objects into JSON text and back into TDeserialized; the type argument of each method
    /// only sets what it accepts.
    /// </summary>
    public class JsonSerializer<TDeserialized> : ISerializer<string,TDeserialized> where TDeserialized : class
    {
        public JsonSerializer() {   }

        public string Serialize<T>(T theObject) where T : class
        {
            try
            {
                return theObject.SerializeToJson();
            }
            catch (Exception e)
            {
                // A failed serialization is logged and passed on to the caller, so no empty string
                // takes the place of the data.
                Debug.LogWarning(theObject + Environment.NewLine + e);
                throw;
            }
        }

        public TDeserialized Deserialize<T>(T rawObject) where T : class
        {
            var toSer = rawObject as string;
            // Any input that is not already a string is first serialized to JSON, then read back
            // as TDeserialized.
            if (rawObject.GetType() != typeof (string))
                toSer = Serialize(rawObject);
            return toSer.DeserializeJsonToObject<TDeserialized>();
        }
    }
}
