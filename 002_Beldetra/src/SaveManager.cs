/*
 * Manages the four save slots and the session being played. GameSaveManager gets the four slot
 * persisters by injection and puts them in a list once construction completes, then loads, saves,
 * creates and compares their files; slot numbers passed to its methods are zero-based indexes into
 * that list. GameSession holds the file in play and, on request, refreshes it from the scene's
 * action persister and current level before handing out deep copies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Calratec;
using Beldetra.Persisters;
using Beldetra.Options;
using Beldetra.Loader;

public class GameSaveManager {
	public const string EditorIndexPref = "Game Save Manager Editor";
	private List<SlotSavePersister> _slotPersisters = new List<SlotSavePersister>();

	[Inject]
	public Slot1Persister Slot1 { get; set; }

	[Inject]
	public Slot2Persister Slot2 { get; set; }

	[Inject]
	public Slot3Persister Slot3 { get; set; }

	[Inject]
	public Slot4Persister Slot4 { get; set; }

	public string MasterPlayerPref = string.Empty;

	/// <summary>
	/// Resolves the master pref key at construction, before injection sets the slot properties.
	/// </summary>
	public GameSaveManager() {
		MasterPlayerPref = GameSavePrefResolver.resolvePersistPref();
	}

	#region Orginisaition
	[PostConstruct]
	public void OnConstruct() {
		_slotPersisters = new List<SlotSavePersister>() { Slot1, Slot2, Slot3, Slot4 };
	}

	/// <summary>
	/// Gives every slot with no loaded file a new default one; the loop counts 1 to 4 but reads
	/// index i - 1, so it covers list entries 0 to 3.
	/// </summary>
	public void Init() {
		for (int i = 1; i <= 4; i++) {
			SlotSavePersister slot = _slotPersisters[i - 1];
			if (slot.PersistedObj == null) {
				slot.New();
			}
		}
	}
	#endregion

	#region Properties
	public int NowFileIndex { get; set; }
	public FileSave NowFile {
		get {
			return GetSlot(NowFileIndex).PersistedObj;
		}
	}
	#endregion

	#region Slots
	/// <summary>
	/// Takes a zero-based index: with four slots, 0 returns Slot1 and 3 returns Slot4, while 4 or
	/// -1 returns null.
	/// </summary>
	public SlotSavePersister GetSlot(int slotNumber) {
		if ((0 > slotNumber) || (slotNumber >= _slotPersisters.Count)) {
			return null;
		}
		return _slotPersisters[slotNumber];
	}

	public void LoadSlot(int slotNumber) {
		SlotSavePersister selectedSlot = GetSlot(slotNumber);
		selectedSlot.Load();
	}

	public void AsyncLoadSlots() {
		foreach (SlotSavePersister slot in _slotPersisters) {
			slot.AsyncLoad();
		}
	}

	public void SaveSlot(int slotNumber) {
		SlotSavePersister selectedSlot = GetSlot(slotNumber);
		selectedSlot.SaveTheObj();
	}

	public void DeleteSlot(int slotNumber) {
		SlotSavePersister selectedSlot = GetSlot(slotNumber);
		selectedSlot.Delete();
	}

	public void AllSlotsNew() {
		for (int i = 0; i < _slotPersisters.Count; i++) {
			_slotPersisters[i].New();
		}
	}

	/// <summary>
	/// Picks the autosave only when its date is strictly later than the newest slot file's; on
	/// equal dates the slot file wins.
	/// </summary>
	public FileSave GetLastUsedFile(FileSave autoSaveFile) {
		FileSave lastSyncedFile = GetLastUsedFile();
		if (autoSaveFile == null) {
			return lastSyncedFile;
		}

		if (0 < DateTime.Compare(autoSaveFile.TheSaveMetadata.Date, lastSyncedFile.TheSaveMetadata.Date)) {
			return autoSaveFile;
		}

		return lastSyncedFile;
	}

	/// <summary>
	/// Walks the slots in order and swaps the candidate only on a strictly later date, so on a tie
	/// the lower slot stays. Every slot needs a loaded file here, which Init provides for empty
	/// slots.
	/// </summary>
	public FileSave GetLastUsedFile() {
		FileSave latestFile = null;

		if (0 < _slotPersisters.Count) {
			latestFile = _slotPersisters [0].PersistedObj;
		}

		for (int i = 1; i < _slotPersisters.Count; i++) {
			FileSave nextFile = _slotPersisters[i].PersistedObj;
			if (0 < DateTime.Compare(nextFile.TheSaveMetadata.Date, latestFile.TheSaveMetadata.Date)) {
				latestFile = nextFile;
			}
		}

		return latestFile;
	}

	public void AllSlotsSave() {
		foreach (SlotSavePersister persister in _slotPersisters) {
			persister.SaveTheObj();
		}
	}
	#endregion

	public int GetSlotCount() {
		return _slotPersisters.Count;
	}

	public List<FileSave> GetAllSlots() {
		List<FileSave> all = new List<FileSave>();

		foreach (SlotSavePersister persister in _slotPersisters) {
			all.Add (persister.PersistedObj);
		}

		return all;
	}

	public void NewSlot(int slotNumber) {
		SlotSavePersister selectedSlot = GetSlot(slotNumber);
		selectedSlot.PersistedObj = new FileSave();	
	}

	public void Update() {
		foreach (SlotSavePersister persister in _slotPersisters) {
			persister.Update();
		}
	}
	
	/// <summary>
	/// Runs each loaded slot's AfterLoad routine to the end, passing on all it yields, then waits
	/// for the end of the frame before the next slot, so the routines never overlap; slots whose
	/// saver holds no object are skipped.
	/// </summary>
	public IEnumerator RunAfterLoad() {
		for (int i = 0; i < _slotPersisters.Count; i++) {
			SlotSavePersister persister = _slotPersisters[i];
			if (persister.Saver.TheObject == null) {
				continue;
			}

			IEnumerator run = persister.Saver.TheObject.AfterLoad(persister.Saver.Pref);

			while (run.MoveNext()) {
				yield return run.Current;
			}
			yield return new WaitForEndOfFrame();
		}
	}
}

public class GameSession {
	public FileSave TheFile = new FileSave();
	public bool UseAutoSave;

	[Inject]
	public ISceneLoader TheLevelLoader { get; set; }

	public GameSession() {
		TheFile = FileSave.CreateDefault();
	}

	/// <summary>
	/// SetSceneActionPersister must be called first, because its Save runs before the current level
	/// is recorded. The deep copy returned is separate from TheFile, so later play does not change
	/// it.
	/// </summary>
	public FileSave GetUpdatedSessionFile(Camera camera = null, bool takeScreenShot = false) {
		TheSceneActionPersister.Save();
		TheFile.SavedLevel = LevelNames.GetNowLevel();

		if (takeScreenShot) {
			TheFile.Picture.TakeScreenShot(camera);
		}

		return TheFile.GenDeepCopy();
	}

	private ActionPersister TheSceneActionPersister;
	public void SetSceneActionPersister(ActionPersister sceneActionPersister) {
		TheSceneActionPersister = sceneActionPersister;
	}

	public void LoadSavedLevel() {
		TheLevelLoader.Load(TheFile.SavedLevel);
	}
}
