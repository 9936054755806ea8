using UnityEngine;


namespace UnityWrappers
{
	/// <summary>
	/// Instantiate UnityPlayerPrefs object and must set ThePlayerPrefs to PlayerPrefs reference.
	/// </summary>
	public class UnityPlayerPrefs : IUnityPlayerPrefs
	{
		/// <summary>
		/// Stored but never read; every member calls the static PlayerPrefs class, so the wrapped
		/// instance does not select a separate store.
		/// </summary>
		private PlayerPrefs _thePlayerPrefs;

		public PlayerPrefs ThePlayerPrefs
		{
			get { return _thePlayerPrefs; }
			set { _thePlayerPrefs = value; }
		}

		private UnityPlayerPrefs(PlayerPrefs thePlayerPrefs)
		{
			ThePlayerPrefs = thePlayerPrefs;
		}

		/// <summary>
		/// Returns null for a null argument, so callers must check before use.
		/// </summary>
		public static IUnityPlayerPrefs CreateInstance(PlayerPrefs thePlayerPrefs)
		{
			// object.Equals skips Unity's overloaded equality and tests only for a real null
			// reference.
			if (!object.Equals(thePlayerPrefs, null))
			{
            	return new UnityPlayerPrefs(thePlayerPrefs);
			}
			return null;
		}

		/// <summary> Sets the value of the preference identified by key.</summary>
		public void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
		}

		/// <summary> Returns the value corresponding to key in the preference file if it exists.</summary>
		public int GetInt(string key, int defaultValue)
		{
			// defaultValue is returned only when key is absent, not when a value of another type
			// is stored under it.
			return PlayerPrefs.GetInt(key, defaultValue);
		}

		public int GetInt(string key)
		{
			return PlayerPrefs.GetInt(key);
		}

		/// <summary> Sets the value of the preference identified by key.</summary>
		public void SetFloat(string key, float value)
		{
			PlayerPrefs.SetFloat(key, value);
		}

		/// <summary>Returns the value corresponding to key in the preference file if it exists.</summary>
		public float GetFloat(string key, float defaultValue)
		{
			return PlayerPrefs.GetFloat(key, defaultValue);
		}

		public float GetFloat(string key)
		{
			return PlayerPrefs.GetFloat(key);
		}

		/// <summary> Sets the value of the preference identified by key.</summary>
		public void SetString(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
		}

		/// <summary>Returns the value corresponding to key in the preference file if it exists.</summary>
		public string GetString(string key, string defaultValue)
		{
			return PlayerPrefs.GetString(key, defaultValue);
		}

		public string GetString(string key)
		{
			return PlayerPrefs.GetString(key);
		}

		/// <summary>
		///   <para>Returns true if key exists in the preferences.</para>
		/// </summary>
		/// <param name="key">Key.</param>
		public bool HasKey(string key)
		{
			return PlayerPrefs.HasKey(key);
		}

		/// <summary>
		///	  <para>Removes key and its corresponding value from the preferences.</para>
		/// </summary>
		/// <param name="key">Key.</param>
		public void DeleteKey(string key)
		{
			PlayerPrefs.DeleteKey(key);
		}

		/// <summary>
		/// <para>Removes all keys and values from the preferences. Use with caution.</para>
		/// </summary>
		public void DeleteAll()
		{
			// Every key in the shared store is removed, including ones written by code that never
			// used this wrapper.
			PlayerPrefs.DeleteAll();
		}

		/// <summary>
		/// <para>Writes all modified prefrences to disk.</para>
		/// </summary>
		public void Save()
		{
			// Changes made through the setters are not written out until this runs or the engine
			// saves them itself.
			PlayerPrefs.Save();
		}
	}
}
