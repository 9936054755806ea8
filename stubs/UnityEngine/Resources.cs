// Stands in for the engine's UnityEngine.Resources: the game ships no Resources folder, so a load finds
// nothing; FindObjectsOfTypeAll hands back every live object of a type, inactive ones too.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path) { return null; }
		public static Object Load(string path, Type systemTypeInstance) { return null; }
		public static T Load<T>(string path) where T : Object { return null; }

		public static ResourceRequest LoadAsync(string path)
		{
			var request = new ResourceRequest();
			request.complete();
			return request;
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			Object[] found = PlayerLoop.FindObjects(type, true).ToArray();
			var typed = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, typed, found.Length);
			return typed;
		}

		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			return PlayerLoop.FindObjects(typeof(T), true).Cast<T>().ToArray();
		}
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get { return null; } }
	}

	public class TextAsset : Object
	{
		/// <summary>
		/// Nothing sets text, so it stays null, whereas Unity's TextAsset.text gives the asset's
		/// contents.
		/// </summary>
		public string text { get; private set; }
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}

		public static ScriptableObject CreateInstance(Type type)
		{
			var created = (ScriptableObject)Activator.CreateInstance(type, true);
			created.name = "";
			PlayerLoop.Send(created, "Awake");
			PlayerLoop.Send(created, "OnEnable");
			return created;
		}
	}
}
