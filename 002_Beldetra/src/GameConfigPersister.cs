/*
 * Persister for GameConfig: Load returns a newly built GameConfig on each call, and Save has an
 * empty body.
 */
using System;
using UnityEngine;


	[Serializable]
	public class GameConfigPersister : GeneralConfigPersister<GameConfig>
	{
		public const string GAME_CONFIG_NAME = "GameConfig.xml";
		
		public override GameConfig Load ()
		{
			
			return new GameConfig();
		}
		
		public override void Save ()
		{
		}
		
		
	}
