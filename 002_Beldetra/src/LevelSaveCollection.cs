/*
 * Serializable dictionary of LevelSave entries keyed by string.
 */
using System;


	[Serializable]
	public class LevelSaveCollection : DictionaryWrapper<string,LevelSave>
	{
	}
