/*
 * Asset-stored list that maps objects to tag strings. GetTag returns the tag of the first entry
 * whose object has the same hash code as the given one. It returns null when no entry matches or
 * the list is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;

namespace Calratec.Dialog
{

    public class DialogTagListSO : ScriptableObject
    {
        public List<DialogTag> DialogTags = new List<DialogTag>();

        public string GetTag(Object fbx)
        {
            foreach (DialogTag dt in DialogTags)
            {
                if (dt.FBXTag != null)
                {
                    // Entries are compared by hash code, not by reference. fbx must be non-null
                    // once an entry with an object is reached.
                    if (fbx.GetHashCode() == dt.FBXTag.GetHashCode())
                    {
                        return dt.UnityTag;
                    }
                }
            }
            return null;
        }
    }
}
