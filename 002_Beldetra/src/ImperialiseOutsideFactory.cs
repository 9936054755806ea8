/*
 * Builds the ship item seen from outside. The factory applies the standard setup, binds the
 * animator params to the item's animator, sets the ShipEnter trigger and label, and finds the
 * exit-airlock destination in the scene. Its interaction queues a single task: if EncounterFrench
 * is complete the player starts entering the ship; otherwise the id's can't-return dialogue plays
 * and the player is released with root motion back to normal. Item Init runs last, after the
 * interaction has been assigned.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;

public class ImperialiseOutsideFactory : IItemFactory
{
    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }
    private readonly ImperialiseOutsideItem _item;

    public ImperialiseOutsideFactory(ImperialiseOutsideItem item)
    {
        _item = item;
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TheParams.TheAnimator = _item.GetAnimator();

        _item.TriggerName = "ShipEnter";
        // The leading space in the label is kept when it is upper-cased.
        _item.DisplayName = " ENTER IMPERIALISE".ToUpper();



        _item.ExitAirlockDestination = Finder.FindMe<ImpOutExitAirlockDestinationId>().transform;

        //-----Build Start
        _item.OnInteraction = () =>
        {
            new ItemTasks(_item).ClearJob().
                InteractTask(() =>
                {
                    if (_item.StoryManager.isStateComplete(StoryStates.EncounterFrench))
                    {
                        _item.StartEnterShip();
                    }
                    else {
                        ((ImperialiseOutsideItemId)_item.TheId).CantReturnDialogue.Play();
                        _item.ThePlayerSignals.ApplyRootMotionAndReturnToNormal.Dispatch();
                    }
                }).StartJob();
        };

        _item.Init();
        //------Build End
    }

    public void MakePostItems()
    {

    }

    public void MakePostLoad()
    {

    }
}
