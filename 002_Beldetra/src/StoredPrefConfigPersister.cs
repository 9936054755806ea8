/*
 * Persists a FileSave as StoredPrefConfig.xml: Load reads it from Resources by its bare name, and
 * Save writes TheObject or a given file under dataPath plus CONFIG_PATH.
 */
using System;
using UnityEngine;

	[Serializable]
	public class StoredPrefConfigPersister : GeneralConfigPersister<FileSave>
	{
		
		public const string STORED_PREF_NAME = "StoredPrefConfig.xml";
		
		public override FileSave Load ()
		{
			return Load(Application.dataPath + CONFIG_PATH, STORED_PREF_NAME);
		}
		
		public override void Save ()
		{
			Save(TheObject);
		}
		
		public void Save(FileSave theGameSave)
		{
			Save(theGameSave, Application.dataPath + CONFIG_PATH, STORED_PREF_NAME);
		}
		
	}
