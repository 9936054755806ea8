/*
 * Serializable dictionary of ItemSave entries keyed by string.
 */
using System;


	[Serializable]
	public class ItemSaveCollection : DictionaryWrapper<string,ItemSave>
	{
	}	
