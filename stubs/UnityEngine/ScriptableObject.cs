// Stands in for the engine's UnityEngine.ScriptableObject: a data object that is not on a GameObject
// (NodeCanvas graphs and the game's *SO assets); CreateInstance makes a new one.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			var instance = (ScriptableObject)Activator.CreateInstance(type, true);
			instance.name = string.Empty;
			return instance;
		}

		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}
	}
}
