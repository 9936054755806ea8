/*
 * Stores an object under a PlayerPrefs key through PlayerPrefSaver after converting it with
 * SerializeToBinary. It reads the key back as a string, turns that string into an object, and can
 * delete the key.
 */
using System;
using Calratec.Extensions;

namespace Calratec.Data
{
    [Serializable]
    public class CalraTecPersistence
    {
        public void Save(object theObject, string playerPref)
        {
            PlayerPrefSaver<object> playerPrefSaver = new PlayerPrefSaver<object>(playerPref);
            playerPrefSaver.Save(theObject.SerializeToBinary());
        }

        public object Load(string playerPref)
        {
            PlayerPrefSaver<string> playerPrefSaver = new PlayerPrefSaver<string>(playerPref);
            string stringReturned = playerPrefSaver.Load();

            // When the saver returns a null string, Load returns null and skips deserialization.
            return stringReturned != null ? stringReturned.DeserializeBinaryToObject() : null;

        }

        public void Delete(string playerPref)
        {
            PlayerPrefSaver<object> playerPrefSaver = new PlayerPrefSaver<object>(playerPref);
            playerPrefSaver.Delete();
        }
    }
}
