/*
 * Serializable pairing of an object reference with a Unity tag string.
 */
using UnityEngine;

namespace Calratec.Dialog
{
    [System.Serializable]
    public class DialogTag
    {
        public UnityEngine.Object FBXTag;
        [Tag]
        public string UnityTag;
    }
}
