/*
 * Builds the floppy drive item: standard setup, names, the pivot animator and light found under
 * the drive, the metal flag, then Init. After loading, the light is restored from whether the disk
 * is in the drive, but only once UsePaperclipDrive is complete.
 */
using System;
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.Story;

public class FloppyDriveFactory : IItemFactory
{
    readonly FloppyDriveItem _item;

    public FloppyDriveFactory(FloppyDriveItem item)
    {
        this._item = item;
    }

    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "Floppy Drive".ToUpper();
        // Both are assigned before Init, because Init builds the animator machine from
        // pivotAnimator.
        _item.pivotAnimator = _item.TheId.FindId<FloppyDrivePivotId>().GetComponent<Animator>();
        _item.lightId = _item.TheId.FindId<FloppyDriveLightId>();

         _item.IsMetal = true;

        _item.Init();
    }

    public void MakePostItems()
    {
        
    }

    public void MakePostLoad()
    {
        var floppy = Finder.FindMe<FloppyDiskItemId>().GenericItem;
        if(_item.StoryManager.isStateComplete(StoryStates.UsePaperclipDrive))
        {
            if(floppy.isInDrive())
            {
                _item.lightId.TurnGreen();
            }
            else
            {
                _item.lightId.TurnOff();
            }
        }
    }
}
