/*
 * Provides GenDeepCopy for FileSave in two forms. One is an extension method that hands the copy
 * to GameSaveCloner.CloneFile. The other is a plain static method in a separate class.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

    public static class FileSaveGenDeepCopyExtension
    {
        public static FileSave GenDeepCopy(this FileSave theObject)
            {
            // The result is whatever CloneFile returns for the given save.
            FileSave newSave = new GameSaveCloner().CloneFile(theObject);
            return newSave;
            }
        }

public static class FileSaveGenDeepCopyExtensionTESTING
{
    public static FileSave GenDeepCopy(FileSave theObject)
    {

        FileSave newSave = new FileSave();

        newSave.Items = new ItemSaveCollection();
        foreach (KeyValuePair<string, ItemSave> item in theObject.Items)
        {
            ItemSave newItem = new ItemSave();
            newItem.ItemName = item.Value.ItemName;
            newItem.SpecialState = item.Value.SpecialState;
            newItem.State = item.Value.State;
            newSave.Items.Add(item.Key, newItem);

            
        }

        newSave.Items = theObject.Items;
        newSave.Levels = theObject.Levels;
        newSave.SavedLevel = theObject.SavedLevel;
        newSave.ShouldSetPlayerPositionFromSave = theObject.ShouldSetPlayerPositionFromSave;
        newSave.TheSaveMetadata = theObject.TheSaveMetadata;
        newSave.TheStoryProgress = theObject.TheStoryProgress;


        return theObject;
    }
}
