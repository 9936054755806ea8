/*
 * Wraps a Dictionary for Unity serialization. Before saving, the entries are copied into parallel
 * key and value lists; after loading, the dictionary is rebuilt from them in index order.
 * Indexing, lookups and edits go straight to the dictionary, so the lists are only current right
 * after a serialization pass.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


[System.Serializable]
public class DictionaryWrapper<TKey, TValue> : ISerializationCallbackReceiver, IEnumerable<KeyValuePair<TKey, TValue>>, IEnumerator
{
  [SerializeField]
  public List<TKey> keys = new List<TKey>();

  [SerializeField]
  public List<TValue> values = new List<TValue>();

  public Dictionary<TKey, TValue> theDictionary = new Dictionary<TKey, TValue>();

  public KeyValuePair<TKey, TValue> Current
  {
    get
    {
      // Each call asks for a fresh enumerator, so Current, MoveNext and Reset here do not advance
      // a shared position.
      return GetEnumerator().Current;
    }
  }

  public TValue this[TKey key]
  {
    get
    {
      return theDictionary[key];
    }
    set
    {
      theDictionary[key] = value;
    }
  }

  public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
  {
    return theDictionary.GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return theDictionary.GetEnumerator();
  }

  public void Reset()
  {
    GetEnumerator().Reset();
  }

  object IEnumerator.Current
  {
    get
    {
      return GetEnumerator().Current;
    }
  }

  public bool MoveNext()
  {
    return GetEnumerator().MoveNext();
  }


  #region ISerializationCallbackReceiver implementation
  // save the dictionary to lists
  public void OnBeforeSerialize()
  {
    keys.Clear();
    values.Clear();
    foreach (KeyValuePair<TKey, TValue> kvp in theDictionary)
    {
      keys.Add(kvp.Key);
      values.Add(kvp.Value);
    }
  }

  // load dictionary from lists
  public void OnAfterDeserialize()
  {
    theDictionary.Clear();

    // Unequal list lengths mean one side failed to serialize, so loading stops with an exception.
    if (keys.Count != values.Count) {
      throw new System.Exception(string.Format("there are {0} keys and {1} values after deserialization. Make sure that both key and value types are serializable.", keys.Count, values.Count));
    }

    for (int i = 0; i < keys.Count; i++)
    {
      // Add throws on a repeated key, so duplicate keys in the saved lists fail the load.
      theDictionary.Add(keys[i], values[i]);
    }
  }
  #endregion

  public void Add(TKey key, TValue value)
  {
    // Add throws if the key is already present; the indexer overwrites instead.
    theDictionary.Add(key, value);
  }

  public void Add(KeyValuePair<TKey, TValue> keyValuePair)
  {
    Add(keyValuePair.Key, keyValuePair.Value);
  }

  public bool TryGetValue(TKey key, out TValue value)
  {
    return theDictionary.TryGetValue(key, out value);
  }

  public bool ContainsKey(TKey key)
  {
    return theDictionary.ContainsKey(key);
  }

  public void Remove(TKey key)
  {
    theDictionary.Remove(key);
  }

  public void Clear()
  {
    theDictionary.Clear();
  }
}
