/*
 * Serializable string-to-string dictionary that GameConfig uses for item resource paths.
 */
using System;

		[Serializable]
	public class ItemPrefabCollection : DictionaryWrapper<string,string>
	{
	}
