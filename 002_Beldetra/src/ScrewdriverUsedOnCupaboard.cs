/*
 * Starts using the screwdriver on the cupboard. It registers the unscrew animation events and
 * gives the injected useable item the cupboard's StartUnscrew action and the "UnscrewCupboard"
 * trigger. It then replaces the useable's job with an auto-move to the cupboard followed by the
 * in-position use action. Setup must be called before StartJob.
 */
using System.Collections.Generic;
using Calratec;
using Beldetra.InteractiveItem;

public class ScrewdriverUsedOnCupaboard
{
    GrabbableItem _item;
    CupboardItem _usedOnItem;

    [Inject]
    public CupboardUnscrewAE TheCupboardUnscrewAE { get; set; }

    [Inject]
    public UseableItem TheUseableItem { get; set; }

    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    public void Setup(IBeldetraItem usedOnItem, GrabbableItem item)
    {
        // The target must be a CupboardItem; otherwise the cast gives null.
        _usedOnItem = usedOnItem as CupboardItem;
        _item = item;
    }

    public void StartJob()
    {
        initJob();
    }

    void initJob()
    {
        // create animation events
        TheCupboardUnscrewAE.Init();
        
        //  set up useable item
        var useable = TheUseableItem;
        useable.SpecialStandardActions = new List<System.Action>
        {
            () => _usedOnItem.StartUnscrew()
        };
        useable.PlayerTriggerName = "UnscrewCupboard";
        useable.GrabItemToUse = _item;
        useable.OnUse(_item.ItemDestination);
        _item._useableItemMono = useable;
        
        // set the job to handle the specifics of the use action (move to position, etc)
        useable.TheJobManager.ClearJob();
        // The job was cleared just before, so only the move and then the use action run.
        useable.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(_usedOnItem.ItemDestination);
        useable.TheJobManager.AddToJob(() => useable.OnUseInPositionAction(_item, _usedOnItem));
        useable.TheJobManager.StartJob();

    }
}
