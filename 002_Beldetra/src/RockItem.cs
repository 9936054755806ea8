/*
 * Drives a grabbable rock through two scripted uses. Offered to Antoine, it is knocked from the
 * player's hand by his shot and then set down near him. Thrown at the French ship's stop switch,
 * it ends at the switch's landing point. SpecialState records the resting place (1 near Antoine, 2
 * on the ship) so a save can restore it. Both sequences run through player move jobs or
 * animation-event handlers that call back into this item at set points.
 */
using Beldetra.Inventory;
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.Common;
using Beldetra.Player.UseEvent;
using Beldetra.Refactored;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Calratec;
using Calratec.Scripts;
using UnityEngine.UI;
using Calratec.DialogueTrees;


public class RockItem : GrabbableItem
{
    /// <summary>
    /// Force scales ShotDirection in OnRockShot's AddForce, and Torque scales the normalized random
    /// spin axis.
    /// </summary>
    private const float Force = 300;
    private const float Torque = 600;

    public RockItem()
    {        
    }

    [Inject]
    public IOutsideRockDependencies OutsideDependencies { get; set; }

    [Inject]
    public InventorySlotManager SlotManager { get; set; }

    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }

    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    /// <summary>
    /// These properties read scene references from TheId, which must be a RockItemId or the cast
    /// throws.
    /// </summary>
    private Rigidbody RockRigidbody
    {
        get { return ((RockItemId)TheId).RockRigidbody; }
    }

    private Vector3 ShotDirection
    {
        get { return ((RockItemId)TheId).Direction; }
    }

    private ParticleEffectEnabler Particles
    {
        get { return ((RockItemId)TheId).Particles; }
    }

    /// <summary>
    /// Must run before either sequence. It subscribes EndRockShot to the exit of the shot-at-rock
    /// animator state. Only when Antoine is present does it subscribe OnRockShot to his first-shot
    /// signal.
    /// </summary>
    public void Init()
    {
        ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_ShotAtRock.OnExit.AddListener(EndRockShot);

        if (OutsideDependencies.Antoine != null)
        {
            OutsideDependencies.Antoine.ShootRockAE.FirstShotSignal.AddListener(OnRockShot);
        }
    }

    /// <summary>
    /// Mirrors Init's subscriptions, with null checks so teardown still works when injection or
    /// Antoine is absent.
    /// </summary>
    public void OnDestroy()
    {
        if (ThePlayer != null)
        {
            ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_ShotAtRock.OnExit.RemoveListener(EndRockShot);
        }

        if (OutsideDependencies != null && OutsideDependencies.Antoine != null)
        {
            OutsideDependencies.Antoine.ShootRockAE.FirstShotSignal.RemoveListener(OnRockShot);
        }
    }

    /// <summary>
    /// Saved state is applied only while the rock is in the scene; values other than 1 and 2 just
    /// store SpecialState without moving the rock.
    /// </summary>
    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;

        if (TheState == ItemState.InScene)
        {
            if (SpecialState == 1)
            {
                ParentToGroundNearAntoine();
            }
            else if (SpecialState == 2)
            {
                ParentToFrenchShip();
            }
        }
    }

    /// <summary>
    /// Hands this rock to the Antoine animation handler before positioning the player;
    /// ReachDestination is the callback that runs once the player arrives.
    /// </summary>
    public void UseOnAntoine()
    {
        OutsideDependencies.UseOnAntoineAE.Rock = this;
        OutsideDependencies.UseOnAntoineAE.Init();

        OutsideDependencies.TheFrenchEncounterSignals.PositionPlayer.Dispatch(ReachDestination);
    }

    public void ParentToGroundNearAntoine()
    {
        TheState = ItemState.InScene;

        SpecialState = 1;

        TheId.gameObject.SetActive(true);
        ((RockItemId)TheId).ReturnToScene();
        ResetRockRigidbody();
        ReturnPivotToItem();

        // The active pivot is zeroed after ReturnPivotToItem so it sits exactly on the rock.
        PivotArea.TheActivePivot.transform.localPosition = Vector3.zero;
        PivotArea.TheActivePivot.transform.localRotation = Quaternion.Euler(Vector3.zero);
    }

    /// <summary>
    /// Clears any queued job, then queues a walk to the stop switch followed by
    /// ThrowRockAtStopSwitch, so the throw starts only after positioning.
    /// </summary>
    public void UseOnStopSwitch(IBeldetraItem stopSwitch)
    {
        TheJobManager.ClearJob();

        TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(stopSwitch.Destination);

        TheJobManager.AddToJob(ThrowRockAtStopSwitch);

        TheJobManager.StartJob();
    }

    /// <summary>
    /// RockOnStopSwitchAE then calls back GrabItemToRightHand, HitStopSwitch and ParentToFrenchShip
    /// at its set points.
    /// </summary>
    void ThrowRockAtStopSwitch()
    {
        OutsideDependencies.RockStopSwitchAE.Rock = this;
        OutsideDependencies.RockStopSwitchAE.Init();

        ((RockItemId)TheId).UseOnStopSwitchDialogue.Play();
    }

    public void HitStopSwitch()
    {
        if (OutsideDependencies.StopSwitch != null)
        {
            OutsideDependencies.StopSwitch.Stop();
        }
    }

    public void UseOnWashingMachine(IBeldetraItem usedOn)
    {
        WashingMachineItem washingMachine = (WashingMachineItem)usedOn;
        washingMachine.UsedWithRock(this);
    }

    /// <summary>
    /// State and SpecialState 2 are set even without a stop switch; only the placement depends on
    /// the switch. Destination is copied from the switch's pickup point, so later grabs send the
    /// player there.
    /// </summary>
    public void ParentToFrenchShip()
    {
        TheState = ItemState.InScene;

        SpecialState = 2;

        if (OutsideDependencies.StopSwitch != null)
        {
            ResetRockRigidbody();

            TheId.gameObject.SetActive(true);
            TheId.transform.parent = OutsideDependencies.StopSwitch.RockLandPosition;
            TheId.transform.localPosition = Vector3.zero;
            TheId.transform.localRotation = Quaternion.identity;

            ItemTransform.SetLocationDataTo(PivotArea.TheActivePivot.transform);
            ReturnPivotToItem();

            Destination.position = OutsideDependencies.StopSwitch.RockPickupDestination.position;
            Destination.rotation = OutsideDependencies.StopSwitch.RockPickupDestination.rotation;
        }
    }

    void ReachDestination()
    {
        OutsideDependencies.TheFrenchEncounterSignals.StartGetShotAt.Dispatch();

        ((RockItemId)TheId).UseOnAntoineDialogue.Play();
    }

    /// <summary>
    /// Runs on Antoine's first shot. The rock reappears, and particles start at the player's right
    /// hand facing ShotDirection. The rigidbody then turns non-kinematic so the added force and
    /// spin move the rock.
    /// </summary>
    void OnRockShot()
    {
        TheId.gameObject.SetActive(true);
        ((RockItemId)TheId).ReturnToScene();

        TheState = ItemState.InScene;

        ReturnPivotToItem();

        Particles.transform.position = thePlayer.RightUnityHand.position;
        Particles.transform.forward = ShotDirection;

        Particles.Enabled = true;

        RockRigidbody.isKinematic = false;
        RockRigidbody.AddForce(ShotDirection * Force);
        RockRigidbody.AddTorque(new Vector3(Random.Range(-1, 1), Random.Range(-1, 0), Random.Range(-1, 1)).normalized * Torque);
    }

    /// <summary>
    /// When the shot animation state ends, the French encounter retreats and the rock is set down
    /// near Antoine with SpecialState 1.
    /// </summary>
    void EndRockShot()
    {
        OutsideDependencies.TheFrenchEncounterSignals.Retreat.Dispatch();
        ParentToGroundNearAntoine();
    }

    /// <summary>
    /// With useItem true, the active inventory item is used first; pivots are returned before the
    /// rock is parented to the hand.
    /// </summary>
    public void GrabItemToRightHand(bool useItem = false)
    {
        if (useItem)
        {
            SlotManager.UseActiveItem();
        }

        PivotArea.ReturnPivots();
        ParentAndZeroOut(thePlayer.RightUnityHand, true);
    }

    /// <summary>
    /// Making the body kinematic keeps leftover motion from the shot from moving the rock once it
    /// is re-placed.
    /// </summary>
    void ResetRockRigidbody()
    {
        RockRigidbody.isKinematic = true;
        RockRigidbody.transform.localPosition = Vector3.zero;
        RockRigidbody.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Returns pivots, adds this rock to the inventory as a grabbed item and clears the interaction
    /// wheel.
    /// </summary>
    public void GrabEnd()
    {
        PivotArea.ReturnPivots();
        TheInventorySignals.AddGrabItem.Dispatch(this);
        TheInteractionWheelSignals.RemoveAllItems.Dispatch();
    }

    /// <summary>
    /// Marks the rock removed before handing it back to holding.
    /// </summary>
    public void Remove()
    {
        TheState = ItemState.Removed;
        ReturnItemToHolding(false);
    }
}
