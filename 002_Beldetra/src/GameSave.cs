/*
 * Holds the save-slot files plus the index of the current one. NowFile reads and writes through
 * GetFile and SetFile, which check the index against the list, so an out-of-range index reads as
 * null and a write to it is dropped. GetLastUsedFile scans for the latest metadata date, and its
 * overload prefers the auto-save file only when that date is strictly later.
 */
using System;
using System.Collections.Generic;
using System.Linq;

	[Serializable]
	public class GameSave
	{
		public int currentFile;
		public List<FileSave> Files;
		public FileSave NowFile{get{return GetFile (currentFile);} set{SetFile (currentFile, value);}}
		
		public FileSave GetLastUsedFile(FileSave autoSaveFile)
		{
			FileSave s = GetLastUsedFile();
			
			if (autoSaveFile == null)
				return s;
			
			if(0 < DateTime.Compare(autoSaveFile.TheSaveMetadata.Date, s.TheSaveMetadata.Date))
			{
				return autoSaveFile;
			}else{
				
				return s;
			}
		}
		
		public FileSave GetLastUsedFile()
		{
			FileSave file = null;
			
			if(0< Files.Count)
			{
				file = Files [0];
			}
			
			// Only a strictly later date replaces the pick, so among files with equal dates the
			// lowest index wins; with dates ranked 2, 5, 5 the pick is index 1.
			for (int i = 1; i < Files.Count; i++) {
				
				FileSave file1 = Files[i];
				
				if (0 < DateTime.Compare(file1.TheSaveMetadata.Date, file.TheSaveMetadata.Date)) 
				{
					file = file1;
				}
			}
			
			return file;
		}
		
		public void SetFile (int i, FileSave theFileSave)
		{
			if (i >= 0 && i < Files.Count)
			{
				Files [i] = theFileSave;
			}
		}
		
		public FileSave GetFile (int i)
		{
			
			if (i >= 0 && i < Files.Count)
			{
				return Files [i];
			}
			
			
			return null;
		}
		
		
	}
