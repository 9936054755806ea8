/*
 * Registers the paper clip as a grabbable item and defines its use on a floppy drive. The
 * ItemFactoryLinkUp attributes pair Paperclip with PaperClipFactory for the default case and for
 * InsideImperialise. Make fills in the trigger, the display name and the story state, and
 * registers a floppy-drive handler. That handler initializes PaperClipUsedOnComputerAE, rebuilds
 * the item's job list and starts it. Acquiring the clip also calls FindClippy on the achievement
 * manager.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Story;
using Beldetra.Common;


/// <summary>
/// Marker type; PaperClipUsedOnComputerAE finds it under the clip's Id to get the pivot placed in
/// the right hand.
/// </summary>
public class PaperClipEnglishPivotId : Id {}

[ItemFactoryLinkUp(typeof(Paperclip), typeof(PaperClipFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(Paperclip), typeof(PaperClipFactory))]
public class PaperClipItemId : GenericGrabItemId<Paperclip>
{
    [Inject]
    public PaperClipUsedOnComputerAE ThePaperClipUsedOnComputerAE { get; set; }
    [Inject]
    public UseableItem TheUseableItem { get; set; }
	[Inject]
	public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }
}

public class PaperClipFactory : IItemFactory
{
    private readonly Paperclip _item;

    public PaperClipFactory(Paperclip item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }
    
    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        _item.TriggerName = "Grab";
        _item.DisplayName = "Paper Clip".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindPaperclip;

        _item.UsedOn.AddItem<FloppyDriveItem>(x =>
        {
            ((PaperClipItemId)_item.TheId).ThePaperClipUsedOnComputerAE.Init();

            var useItem = x as StandardItem;
            var useableItem = ((PaperClipItemId)_item.TheId).TheUseableItem;

            useableItem.PlayerTriggerName = _item.TriggerName;
            // Cleared before the steps for this use are added, and started only once they all are.
            _item.TheJobManager.ClearJob();

            // With no ItemDestination the move step is skipped and only the use job is queued.
            if (useItem.ItemDestination != null)
                _item.TheJobManager += ((PaperClipItemId)_item.TheId).ThePlayerTaskGenerator.AutoMoveAndPosition(useItem.ItemDestination);

			// Wrapped in a lambda, so the ItemJobs object is built only when the job manager
			// invokes it.
			_item.TheJobManager += () => new ItemJobs(_item).UseOnItem(_item, useItem, "Paperclip");

            _item.TheJobManager.StartJob();
        });
    }
    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}

public class Paperclip : GrabbableItem
{
    [Inject]
	public Beldetra.Achievements.IAchievementManager AchievementManager { get; set; }

    public override void OnItemAquired()
    {
        base.OnItemAquired();
        AchievementManager.FindClippy();
    }
}
