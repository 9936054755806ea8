/*
 * Maps item type names to resource paths in a serializable collection; GetResourcePath returns an
 * empty string when the type has no entry.
 */
using System;

	[Serializable]
	public class GameConfig
	{
	
		public ItemPrefabCollection PrefabCollection = new ItemPrefabCollection();
		
		public void AddItemPrefab(string itemTypeName, string resourcesPath)
		{
			PrefabCollection.Add (itemTypeName, resourcesPath);
		}
		
		public string GetResourcePath (string itemTypeName)
		{
			string path;
			bool result = PrefabCollection.TryGetValue (itemTypeName, out path);
			
			return result ? path : string.Empty;
		}
		
	}
