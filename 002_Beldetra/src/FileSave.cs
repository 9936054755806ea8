/*
 * Holds one slot's serializable save state: item saves keyed by the item id type's full name,
 * level saves keyed by level description, the saved level, metadata with a screenshot, story
 * progress and achievement progress. The item and level lookups create and store an empty entry
 * when a key is missing, so reading a key also adds it to the save. A save counts as present only
 * when its metadata date differs from DateTime.MinValue, which NewFileSave sets on fresh saves.
 * After deserializing, AfterLoad should be run as a coroutine so the screenshot sprite is rebuilt
 * from the stored bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Calratec;
using Calratec.Extensions;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.Loader;
using UnityEngine;

[Serializable]
public class FileSave
{
    public ItemSaveCollection Items = new ItemSaveCollection();
    public LevelSaveCollection Levels = new LevelSaveCollection();
    public Levels SavedLevel = Beldetra.Loader.Levels.InsideImperialise;
    public bool ShouldSetPlayerPositionFromSave = true;
    public SaveMetadata TheSaveMetadata = new SaveMetadata();
    public StoryProgress TheStoryProgress = new StoryProgress();
    public AchievementProgress AchievementProgress = new AchievementProgress();

    public FileSave()
    {
    }

    public static FileSave CreateDefault()
    {
        return NewFileSave.Create();
    }

    public string GetSerializedString()
    {
        return this.SerializeToJson();
    }

    public bool HasSave
    {
        get
        {
            return (TheSaveMetadata != null &&
                    TheSaveMetadata.Date != DateTime.MinValue);
        }
    }

    public FileScreenshot Picture
    {
        get
        {
            return TheSaveMetadata.Screenshot;
        }
    }

    public LevelSave NowLevel
    {
        get
        {
            // Resolves the current level's name, so reading this property adds an empty LevelSave
            // for that level if it has none yet.
            return GetLevel(LevelNames.GetNowLevel());
        }
    }

    public Levels GetSavedLevel()
    {
        return SavedLevel;
    }

    public ItemSave GetItemSave(ItemId itemId)
    {
        // The key is the runtime type's full name, so two ids of the same type share one ItemSave.
        return GetItemSave(itemId.GetType().FullName);
    }

    public ItemSave GetItemSave(string idTypeName)
    {
        ItemSave itemSave;
        // On a miss, a new ItemSave for the name is stored and returned, so callers never get
        // null.
        if (!Items.TryGetValue(idTypeName, out itemSave))
        {
            itemSave = new ItemSave(idTypeName);
            Items.Add(idTypeName, itemSave);
        }
        return itemSave;
    }

    public void SaveItem(IBeldetraItem item)
    {
        var _sitem = item as IBeldetraItem;
        if (item != null)
        {
            var sitem = GetItemSave(_sitem.TheId.GetType().FullName);
            sitem.State = _sitem.TheState;
            sitem.SpecialState = _sitem.SpecialState;
        }
    }

    /// <summary>
    /// Only makes sure an entry exists for the type, with ItemSave's default values; it copies no
    /// state.
    /// </summary>
    public void SaveItem(Type itemidType)
    {
        GetItemSave(itemidType.FullName);
    }

    public LevelSave GetLevel(string levelName)
    {
        LevelSave level;
        if (Levels.TryGetValue(levelName, out level))
        {
            return level;
        }
        else
        {
            level = new LevelSave();
            Levels.Add(levelName, level);
            return level;
        }
    }

    public LevelSave GetLevel(Levels level)
    {
        return GetLevel(level.ToDescription());
    }

    public void SaveMetadata(SaveMetadata metadata)
    {
        // Dispose is called on the previous metadata before the new object replaces it.
        if (TheSaveMetadata != null)
        {
            TheSaveMetadata.Dispose();
        }

        TheSaveMetadata = metadata;
    }

    public bool IsValid()
    {
        return (TheSaveMetadata != null &&
                TheSaveMetadata.Date != DateTime.MinValue);
    }

    /// <summary>
    /// Forwards every step of the screenshot's CreateSprite, so the caller's coroutine waits
    /// through the frames it yields; with no metadata or no screenshot it ends at once.
    /// </summary>
    public IEnumerator AfterLoad(string pref)
    {
        if (TheSaveMetadata != null && TheSaveMetadata.Screenshot != null)
        {

            var run = TheSaveMetadata.Screenshot.CreateSprite(pref);
            while (run.MoveNext())
            {
                yield return run.Current;
            }
        }
        yield break;
    }
}
