/*
 * Keeps the auto-save FileSave: construction resolves its preference key from the AutoSave suffix,
 * New swaps in a default file, and NowLevel reads that file's current level.
 */
using System;
using UnityEngine;
using Beldetra.Options;

namespace Beldetra.Options
{


	[Serializable]
	public class AutoSavePersister : BeldetraPersister<FileSave>
	{
		
		public const string Pref_Suffix = "AutoSave";
		
		public AutoSavePersister ()
		{
			ResolvePref (Pref_Suffix);
		}
		
		public LevelSave NowLevel {
			get{
				return PersistedObj.NowLevel;
				
			}
		}
		
		
		
		public override void New ()
		{
			PersistedObj  = FileSave.CreateDefault ();
		}
		
	}
}
