using System;
using Beldetra.Loader;
using Calratec.Dialog;
using Calratec.Extensions;
using UnityEngine;

namespace Beldetra.Tests
{
	/// <summary>
	/// Save files as the game writes them, put in PlayerPrefs before the game starts.
	/// </summary>
	public static class Saves
	{
		public static FileSave File(Levels level, DateTime date, string title)
		{
			FileSave file = FileSave.CreateDefault();
			file.SavedLevel = level;
			file.TheSaveMetadata.Date = date;
			file.TheSaveMetadata.StoryTitle = new DialogDisplay();
			file.TheSaveMetadata.StoryTitle.Add(Language.English, title);
			return file;
		}

		public static void Put(string key, FileSave file)
		{
			PlayerPrefs.SetString(key, file.SerializeToJson());
			PlayerPrefs.Save();
		}
	}
}
