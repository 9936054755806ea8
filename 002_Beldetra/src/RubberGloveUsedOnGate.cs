/*
 * Uses the inflated glove on a park gate. Setup stores the glove and the gate. StartJob prepares
 * the RubberGloveAE gag and configures the shared UseableItem with the OpenGate trigger. It then
 * walks the player to the gate and runs the use action.
 */
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;

using Beldetra.Common;
using Calratec.DialogueTrees;
using Beldetra.Player;
using Beldetra.Story;
using Calratec;
using IOC = Beldetra.Loader;
using Beldetra.Refactored;

public class RubberGloveUsedOnGate
{
    private GrabbableItem _item;
    private ParkGateItem _usedOnItem;

    [Inject]
    public RubberGloveAE TheRubberGloveAE { get; set; }

    [Inject]
    public UseableItem TheUseableItem { get; set; }

    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    public void Setup(IBeldetraItem usedOnItem, GrabbableItem item)
    {
        // The as-cast yields null for anything but a ParkGateItem, and initJob then reads
        // ItemDestination from it.
        _usedOnItem = usedOnItem as ParkGateItem;
        _item = item;
    }

    public void StartJob()
    {
        initJob();
    }

    void initJob()
    {
        TheRubberGloveAE.UsedOnItem = _usedOnItem;
        TheRubberGloveAE.Init();

        UseableItem uit = TheUseableItem;

        uit.PlayerTriggerName = "OpenGate";

        uit.GrabItemToUse = _item;

        uit.OnUse(_usedOnItem.ItemDestination);

        _item._useableItemMono = uit;

        uit.TheJobManager.ClearJob();
        uit.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(_usedOnItem.ItemDestination);

        uit.TheJobManager.AddToJob(() =>
        {
            uit.OnUseInPositionAction(_item, _usedOnItem);
        });

        uit.TheJobManager.StartJob();
    }
}
