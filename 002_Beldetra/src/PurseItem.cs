/*
 * Adds purse behaviour to a grabbable item: a lazily found left-hand pivot, showing and hiding its
 * render object, the Open trigger, pickup, removal and the claw machine use. UseOnClawMachine
 * initializes UsePurseAE, then queues a move to the machine's destination followed by the
 * UseOnClawMachine dialogue. The animation callbacks later call ParentToLeftHand, Open and Remove.
 * PostLoad keeps a purse saved as Removed hidden.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.Common;
using Calratec.DialogueTrees;

public class PurseItem : GrabbableItem
{
	PurseLeftHandPivotId _leftHandPivot;

	[Inject]
	public UseableItem useableItem	{ get; set; }

	[Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

	DTOwner UseOnClawMachineDialogue { get { return ((PurseItemId)TheId).UseOnClawMachine; } }

    PurseLeftHandPivotId LeftHandPivot
    {
        get
        {
            // Looked up once on first use and cached, so later reads skip the search.
            if(_leftHandPivot == null)
                _leftHandPivot = Finder.FindId<PurseLeftHandPivotId>();

            return _leftHandPivot;
        }
    }

    public void PostLoad()
    {
        // Called from PurseItemFactory.MakePostLoad, so a purse saved as Removed stays invisible
        // after a load.
        if(TheState == ItemState.Removed)
        {
            Hide();
        }

    }

	void Hide()
	{
		ItemRender.gameObject.SetActive(false);
	}

	public void Show()
	{
		ItemRender.gameObject.SetActive(true);
	}

    public void Open()
    {
        GetAnimator().SetTrigger("Open");
    }

    public void Pickup()
    {
        PivotArea.ReturnPivots();
        TheInventorySignals.AddGrabItem.Dispatch(this);
        TheInteractionWheelSignals.RemoveAllItems.Dispatch();
        OnExamination();
    }

    public void Remove()
    {
        PivotArea.ReturnPivots();
        ReturnItemToHolding(true);
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
        // Set last, after the pivots return and the use animation signal is sent; PostLoad reads
        // this state to hide the purse.
        TheState = ItemState.Removed;
    }

    public void ParentToLeftHand(Transform leftHand)
    {
        SetActivePivot(LeftHandPivot.transform, leftHand);
    }

    public void UseOnClawMachine(IBeldetraItem clawMachine)
    {
        var ae = ((PurseItemId)TheId).PurseAE;
        ae.Init();

        // Cleared before the new steps are added; the dialogue is wrapped in a lambda so Play is
        // deferred until the job manager invokes it.
        useableItem.TheJobManager.ClearJob();

		useableItem.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(clawMachine.Destination.transform);

		useableItem.TheJobManager += () => UseOnClawMachineDialogue.Play();
        useableItem.TheJobManager.StartJob();
    }
}
