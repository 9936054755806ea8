/*
 * Builds a FileSave from another by allocating fresh containers and copying fields into them piece
 * by piece. CloneFile runs one helper per part of the file: items, levels, general fields,
 * metadata, story progress and achievement progress. The private GameSave overload copies the
 * current-file index and clones each file in list order. The helpers work only on the two files
 * passed in and share no state.
 */
using System.Collections.Generic;
using System.Linq;
using Calratec.Dialog;
using Beldetra.Story;

	public class GameSaveCloner
	{
		public GameSaveCloner ()
		{
		}
		
		public FileSave CloneFile (FileSave source)
		{
			
			
			FileSave target = new FileSave ();
			
			cloneItems(source, target);
			cloneLevels(source, target);
			cloneGeneral(source, target);
			// cloneMetadata takes target then source, the reverse of the other helpers, and this
			// call passes them in that matching order.
			cloneMetadata(target, source); 
			cloneStoryProgress (source, target);
			cloneAchievementProgress (source, target);
			
			return target;
		}

		/// <summary>
		/// Rebuilds achievement progress with new RocksExamined and ItemsExamined objects and
		/// copies each examined id into new lists, so later additions to one file's lists do not
		/// show up in the other's.
		/// </summary>
		private static void cloneAchievementProgress (FileSave source, FileSave target)
		{
			target.AchievementProgress = new AchievementProgress ();
			target.AchievementProgress.RocksExamined = new RocksExamined();
			target.AchievementProgress.RocksExamined.ExaminedIds = new List<int> ();
			for(int i = 0; i < source.AchievementProgress.RocksExamined.ExaminedIds.Count; i++)
			{
				int s = source.AchievementProgress.RocksExamined.ExaminedIds[i];
				target.AchievementProgress.RocksExamined.ExaminedIds.Add(s);
			}

			target.AchievementProgress.ItemsExamined = new ItemsExamined();
			target.AchievementProgress.ItemsExamined.ExaminedIds = new List<int> ();
			for(int i = 0; i < source.AchievementProgress.ItemsExamined.ExaminedIds.Count; i++)
			{
				int s = source.AchievementProgress.ItemsExamined.ExaminedIds[i];
				target.AchievementProgress.ItemsExamined.ExaminedIds.Add(s);
			}
		}

		/// <summary>
		/// Replaces the active and complete node lists on the target's existing story progress with
		/// new lists holding the same StoryStates elements in the same order.
		/// </summary>
		private static void cloneStoryProgress (FileSave source, FileSave target)
		{
			target.TheStoryProgress.ActiveNodes = new List<StoryStates> ();
			for(int i = 0; i < source.TheStoryProgress.ActiveNodes.Count; i++)
			{
				StoryStates s = source.TheStoryProgress.ActiveNodes[i];
				target.TheStoryProgress.ActiveNodes.Add(s);
			}

			target.TheStoryProgress.CompleteNodes = new List<StoryStates> ();
			for(int i = 0; i < source.TheStoryProgress.CompleteNodes.Count; i++)
			{
				StoryStates s = source.TheStoryProgress.CompleteNodes[i];
				target.TheStoryProgress.CompleteNodes.Add(s);
			}

		}

		private static void cloneGeneral (FileSave source, FileSave target)
		{
			target.SavedLevel = source.SavedLevel;
			target.ShouldSetPlayerPositionFromSave = source.ShouldSetPlayerPositionFromSave;
		}
		
		/// <summary>
		/// For each level key, makes a new LevelSave whose new PlayerSave carries the source's
		/// level state plus position and rotation in a new SerializableTransform.
		/// </summary>
		private static void cloneLevels (FileSave source, FileSave target)
		{
			target.Levels = new LevelSaveCollection ();
			
			foreach (KeyValuePair<string, LevelSave> pair in source.Levels) {
				
				PlayerSave playerSave = new PlayerSave ();
				playerSave.PlayerLevelState = pair.Value.Player.PlayerLevelState;
				playerSave.TheTransform = new SerializableTransform ();
				playerSave.TheTransform.Position = pair.Value.Player.TheTransform.Position;
				playerSave.TheTransform.Rotation = pair.Value.Player.TheTransform.Rotation;
				LevelSave levelSave = new LevelSave ();
				levelSave.Player = playerSave;
				
				target.Levels.Add (pair.Key, levelSave);
				
			}
		}
		
		/// <summary>
		/// Copies each item's name, special state and state into a new ItemSave under the same key.
		/// </summary>
		private static void cloneItems (FileSave source, FileSave target)
		{
			target.Items = new ItemSaveCollection ();
			foreach (KeyValuePair<string, ItemSave> pair in source.Items) {
				
				ItemSave itemSave = new ItemSave ();
				itemSave.ItemName = pair.Value.ItemName;
				itemSave.SpecialState = pair.Value.SpecialState;
				itemSave.State = pair.Value.State;
				
				target.Items.Add (pair.Key, itemSave);
			}	
		}
		
		/// <summary>
		/// Fills the target it is given rather than creating one, and returns that same target.
		/// </summary>
		private GameSave Clone (GameSave source, GameSave target)
		{
			target.currentFile = source.currentFile;
			target.Files = new List<FileSave> ();
			
			for (int i = 0; i < source.Files.Count; i++) {
				
				FileSave fileSat = source.Files [i];
				FileSave newFile = CloneFile (fileSat);
				
				target.Files.Add (newFile);
			}
			
			return target;
		}
		
		/// <summary>
		/// Builds a new SaveMetadata: date and completion percent are assigned, and story title and
		/// recap are rebuilt entry by entry from their displayMap only when the source has them.
		/// Screenshot bytes are copied one at a time into a new array.
		/// </summary>
		private static void cloneMetadata (FileSave targetFile, FileSave sourceFile)
		{
			SaveMetadata targetSM = new SaveMetadata();
			SaveMetadata sourceSM = sourceFile.TheSaveMetadata;

			targetSM.Date = sourceSM.Date;

			if (sourceSM.StoryTitle != null)
			{
				DialogDisplay displayTitle = new DialogDisplay();
				foreach (var item in sourceSM.StoryTitle.displayMap)
					displayTitle.Add(item.Key, item.Value);
				targetSM.StoryTitle = displayTitle;
			}

			targetSM.CompletionPercent = sourceSM.CompletionPercent;

			if (sourceSM.StoryRecap != null)
			{
				DialogDisplay displayRecap = new DialogDisplay();
				foreach (var item in sourceSM.StoryRecap.displayMap)
					displayRecap.Add(item.Key, item.Value);
				targetSM.StoryRecap = displayRecap;
			}

			// A source with zero screenshot bytes yields an empty array, not null.
			List<byte> pictureBytes = new List<byte>();
			for (int i = 0; i < sourceSM.Screenshot.PictureBytes.Length; i++)
			{
				byte b = sourceSM.Screenshot.PictureBytes[i];
				pictureBytes.Add(b);
			}
			targetSM.Screenshot.PictureBytes = pictureBytes.ToArray();

			targetFile.TheSaveMetadata = targetSM;


		}
		
		
	}
