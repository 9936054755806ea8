/*
 * Per-level save data holding a player save created with each instance.
 */
using System;

	[Serializable]
	public class LevelSave
	{
	
		public PlayerSave Player = new PlayerSave();
	}
