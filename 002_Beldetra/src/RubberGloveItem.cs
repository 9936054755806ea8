/*
 * Tracks the rubber glove through the inventory, the air compressor and the airlock floor, storing
 * placement and inflation as RubberGloveItemId.SpecialStates flags in SpecialState. Uses on other
 * items branch on whether the glove is blown up. Only an inflated glove works on the gate and the
 * litter, and only a flat one goes onto the compressor. Inflation finishes when the glove animator
 * enters Blownup, whose listener moves the glove to the ground. OnEnable and the save setters
 * replay the matching animator state.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player;
using Beldetra.Player.UseEvent;
using Beldetra.Refactored;
using Beldetra.Inventory;
using Calratec;
using Calratec.DialogueTrees;
using Calratec.Extensions;
using Beldetra.Player.Move;
using UnityEngine;

public class RubberGloveItem : GrabbableItem
{
    [Inject]
    public AirCompressorItem AirCompressor { get; set; }

    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    [Inject]
    public RubberGloveACAnimatorSignals RubberGloveAnimatorSignals { get; set; }

    [Inject]
    public IPlayerMoveMono Player { get; set; }

    private DTOwner LargeExamineDialogue
    {
        get { return ((RubberGloveItemId)TheId).LargeExamineDialogue; }
    }

    private DTOwner TooSmallDialogue
    {
        get { return ((RubberGloveItemId)TheId).TooSmallDialogue; }
    }

    private DTOwner UseOnAledDialogue
    {
        get { return ((RubberGloveItemId)TheId).UseOnAledDialogue; }
    }
    private DTOwner UseKittyLitter
    {
        get { return ((RubberGloveItemId)TheId).UseKittyLitter; }
    }

    private Transform InflatedDestination
    {
        get { return ((RubberGloveItemId)TheId).InflatedDestination; }
    }

    /// <summary>
    /// Examination shows the large-glove dialogue once the glove is inflated; otherwise it plays
    /// the default examine dialogue when one exists.
    /// </summary>
    public RubberGloveItem()
    {
        OnExamination = (() =>
        {
            new ItemJobs(this).InteractJob(() =>
            {
                if (isBlownup())
                {
                    LargeExamineDialogue.Play();
                }
                else if (Dialogue != null)
                {
                    Dialogue.PlayExamine();
                }
            }, false);
        });
    }

    /// <summary>
    /// Each check tests one bit: for SpecialState 5 (Blownup | OnGround), isBlownup and isOnGround
    /// are true and isOnCompressor is false.
    /// </summary>
    public bool isBlownup()
    {
        return ((RubberGloveItemId.SpecialStates)SpecialState).HasFlag(RubberGloveItemId.SpecialStates.Blownup);
    }

    public bool isOnCompressor()
    {
        return ((RubberGloveItemId.SpecialStates)SpecialState).HasFlag(RubberGloveItemId.SpecialStates.OnCompressor);
    }

    public bool isOnGround()
    {
        return ((RubberGloveItemId.SpecialStates)SpecialState).HasFlag(RubberGloveItemId.SpecialStates.OnGround);
    }

    /// <summary>
    /// Called from the factory after load; OnDestroy removes the same listener.
    /// </summary>
    public void Init()
    {
        RubberGloveAnimatorSignals.BaseLayer_Blownup.OnEnter.AddListener(OnFinishBlowup);
    }

    public void OnDestroy()
    {
        RubberGloveAnimatorSignals.BaseLayer_Blownup.OnEnter.RemoveListener(OnFinishBlowup);
    }

    /// <summary>
    /// Both inventory states set the animator's inventory pose and, if the glove is inflated, the
    /// large icon.
    /// </summary>
    public override void SetFromSave(ItemSave itemSave)
    {
        base.SetFromSave(itemSave);

        switch (TheState)
        {
            case ItemState.InventoryItem:
                SetInventory();
                break;
            case ItemState.ActiveInventoryItem:
                SetInventory();
                break;
        }
    }

    /// <summary>
    /// Flags are applied only while the glove is in the scene; OnCompressor is checked before
    /// OnGround.
    /// </summary>
    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;

        if (TheState == ItemState.InScene)
        {
            if (isOnCompressor())
            {
                AttachToCompressor();
            }
            else if (isOnGround())
            {
                SetOnAirlockFloor();
            }
        }
    }

    /// <summary>
    /// Called from RubberGloveAnimatorMachine.OnEnable. Inventory states take priority, then the
    /// compressor flag, then the ground flag.
    /// </summary>
    public void OnEnable()
    {
        if (TheState == ItemState.InventoryItem || TheState == ItemState.ActiveInventoryItem)
        {
            SetInventory();
        }
        else if (isOnCompressor())
        {
            PlayCompressor();
        }
        else if (isOnGround())
        {
            SetOnAirlockFloor();
        }
    }

    public void UseOnAled(IBeldetraItem aled)
    {
        UseOnAledDialogue.Play();
    }

    public void UseOnKittyLitter(IBeldetraItem kittyLitter)
    {
        if (isBlownup())
        {
            UseKittyLitter.Play();
        }
        else
        {
            TooSmallDialogue.Play();
        }
    }

    public void UseOnGate(IBeldetraItem usedOn)
    {
        if (isBlownup())
        {
            ((RubberGloveItemId)TheId).TheRubberGloveUsedOnGate.Setup(usedOn, this);
            ((RubberGloveItemId)TheId).TheRubberGloveUsedOnGate.StartJob();
        }
        else
        {
            TooSmallDialogue.Play();
        }
    }

    /// <summary>
    /// Flags change only after the player is in position and the compressor has taken the glove.
    /// Example: SpecialState 4 becomes 4 &amp; ~4 = 0, then 0 | 2 = 2, just OnCompressor. An
    /// inflated glove falls back to the default use action.
    /// </summary>
    public void UseOnAirCompressor(IBeldetraItem item)
    {
        AirCompressorItem airCompressor = (AirCompressorItem)item;

        if (!isBlownup())
        {
            TheJobManager.ClearJob();

            TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(airCompressor.ItemDestination);

            TheJobManager.AddToJob(() =>
            {
                airCompressor.OnGloveUsed(this);

                SpecialState = SpecialState & ~(int)RubberGloveItemId.SpecialStates.OnGround;
                SpecialState = SpecialState | (int)RubberGloveItemId.SpecialStates.OnCompressor;
            });
      
	        TheJobManager.StartJob();
        }
        else
        {
            DefaultUseAction(item);
        }
    }

    /// <summary>
    /// Plays the inventory use animation, then puts the glove into the scene on the compressor.
    /// </summary>
    public void SetOnCompressor()
    {
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();

        TheState = ItemState.InScene;
        AttachToCompressor();
    }

    /// <summary>
    /// The glove is returned to holding before the compressor attaches it and the compressor clip
    /// plays.
    /// </summary>
    private void AttachToCompressor()
    {
        ReturnItemToHolding(false);

        AirCompressor.AttachGlove(this);

        PlayCompressor();
    }

    private void PlayCompressor()
    {
        GetAnimator().SetBool("inventory", false);
        GetAnimator().Play("compressor");
    }

    /// <summary>
    /// Sets the Blownup bit (for example, 2 becomes 3) and switches the icon to large.
    /// </summary>
    public void Inflate()
    {
        SpecialState = SpecialState | (int)RubberGloveItemId.SpecialStates.Blownup;

        GetAnimator().SetBool("inventory", false);

        GetAnimator().ResetTrigger("compressor");
        GetAnimator().SetTrigger("compressor");
        GetAnimator().SetBool("inflated", true);

        ((GloveIcon)Icon).SetToLarge();
    }

    /// <summary>
    /// Runs when the glove animator enters Blownup and swaps OnCompressor for OnGround (3 becomes
    /// 1, then 5). It moves the glove under the scene root at the compressor's ground point,
    /// returns the player to normal and makes InflatedDestination the pickup destination.
    /// </summary>
    private void OnFinishBlowup()
    {
        SpecialState = SpecialState & ~(int)RubberGloveItemId.SpecialStates.OnCompressor;
        SpecialState = SpecialState | (int)RubberGloveItemId.SpecialStates.OnGround;

        TheId.transform.parent = Finder.Root.transform;
        TheId.transform.position = AirCompressor.GloveGroundPosition.position;
        TheId.transform.rotation = AirCompressor.GloveGroundPosition.rotation;

        ReturnPivotToItem();

        Player.ApplyRootMotionAndReturnToNormalState();

        Destination = InflatedDestination;
    }

    /// <summary>
    /// Restores the inflated, grounded look from a save or on enable without replaying the
    /// compressor sequence.
    /// </summary>
    private void SetOnAirlockFloor()
    {
        TheId.transform.position = AirCompressor.GloveGroundPosition.position;
        TheId.transform.rotation = AirCompressor.GloveGroundPosition.rotation;

        AirCompressor.SetInflatedOnGround(this);

        GetAnimator().SetBool("inventory", false);
        GetAnimator().Play("blownup");
        GetAnimator().SetBool("inflated", true);

        Destination = InflatedDestination;
    }

    /// <summary>
    /// Only a blown-up glove gets the inflated flag and the large icon; a flat glove keeps whatever
    /// icon size it has.
    /// </summary>
    public void SetInventory()
    {
        GetAnimator().SetBool("inventory", true);

        if (isBlownup())
        {
            GetAnimator().SetBool("inflated", true);
            ((GloveIcon)Icon).SetToLarge();
        }
    }

    /// <summary>
    /// After acquisition the animator is switched to the inventory pose.
    /// </summary>
    public override void OnItemAquired()
    {
        base.OnItemAquired();

        SetInventory();
    }
}
