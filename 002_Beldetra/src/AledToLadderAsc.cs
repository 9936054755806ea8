/*
 * Runs a ladder climb in either direction. Before Init, a caller picks the direction with
 * SetToTopDestination or SetToBottomDestination; this stores Destintation and an action for Init
 * to run. Init disables the ladder's colliders, switches to Specific control, idles the mover,
 * runs that action and disables full-body IK. OnStart subscribes to the outside item's ladder
 * animator signals. On enter, the mover snaps to Destintation. During the state, it aligns
 * rotation and later re-enables IK. On exit, the ladder and the item are reactivated and control
 * returns to Ai. Update ticks every frame, with no initialization step.
 */
using System;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class AledToLadderAsc : IAledSpecifiedControl
{
    private readonly AledSurfaceACAnimatorSignals _aledAnimatorSignals = new AledSurfaceACAnimatorSignals();
    /// <summary>
    /// With this no-op default, Init still runs if no direction was chosen, but no climb animation
    /// is triggered.
    /// </summary>
    private Action _paramAction = () => { };

    private readonly SignalHandler _signalHandler = new SignalHandler();

    [Inject] public OutsideLadderId TheLadder { get; set; }

    [Inject] public AledStateController StateController { get; set; }

    /// <summary>
    /// This is null until one of the SetTo...Destination methods has run.
    /// </summary>
    public Transform Destintation;

    [Inject] public AledMoverId aled { get; set; }

    [Inject] public AledJobMaker TheAledJobMaker { get; set; }

    [Inject] public OutsideAledDestRegionController RegionController { get; set; }
    
    [Inject] public PlayerItemCollectorSignals ItemCollectorSignals { get; set; }

    [Inject] public AledOutsideItem aledItem { get; set; }

    public void Init()
    {
        TheLadder.GenericItem.ItemCollider.enabled = false;
        TheLadder.GenericItem.MouseCollider.enabled = false;
        // The collector is signalled after the colliders are turned off.
        ItemCollectorSignals.RemoveDisabledAndRecollectItems.Dispatch();
        AledToLadderDestination();
        IsInit = true;
    }

    public bool IsInit { get; set; }
    public bool IsCompletelyControlled { get { return false; } set { } }
    public bool ShouldLookAtPlayer { get; set; }

    public void Exit()
    {
    }

    public void Update()
    {
        aled.TheNavPair.SetNavAgentUpdatePosition(true);
        aled.UpdateAnimatorAndSpeedController();
        aled.TheAledJobManager.Update();
        aled.UpdateAnimator();
    }

    public void OnStart()
    {
        AledSurfaceACAnimatorSignals signals = Finder.FindMe<AledOutsideItemId>().GenericItem.TheAnimatorSignals;
        // One action is attached to both the up and the down enter signals.
        _signalHandler.AddActionToSignals(() =>
            {
                aled.SetTo(Destintation);
                aledItem.SetActivated(false);
            }
            , signals.Ladder_LadderUp.OnEnter, signals.Ladder_LadderDown.OnEnter);

        _signalHandler.AddActionToSignals(new Action<float>(x =>
        {
            // x is the ladder state's normalized time. Below 0.7, the rotation is forced to the
            // destination rotation on every frame. From 0.7 up to 0.8, IK is enabled once; for
            // example, x = 0.75 turns IK on. At 0.8 and above, nothing happens.
            if (x < 0.70f)
            {
                Vector3 angle = Destintation.rotation.eulerAngles;
                Vector3 angle2 = aled._transformObject.TheTransform.rotation.eulerAngles;
                aled.SetRotation(Destintation.rotation);
            }
            else if (x < 0.8f)
            {
                if (!aled.TheFullBodyBipedIk.enabled)
                {
                    aled.TheFullBodyBipedIk.enabled = true;
                }
            }
        }), signals.Ladder_LadderUp.OnStayNT, signals.Ladder_LadderDown.OnStayNT);

        // This handler listens to the LadderUp exit and the ExitLadder exit, not to the LadderDown
        // exit.
        _signalHandler.AddActionToSignals(() =>
        {
            RegionController.ResetRegionController();
            TheLadder.GenericItem.SetActivated(true);
            aledItem.SetActivated(true);
            // Ai control is restored only if nothing else changed the mode meanwhile; Dev control,
            // for example, is kept.
            if (StateController.IsSpecificControlled())
            {
                StateController.ToAiControl();
            }
        }, signals.Ladder_LadderUp.OnExit, signals.Ladder_ExitLadder.OnExit);
    }

    private void AledToLadderDestination()
    {
        // Specific control is set before idling, so Ai does not move the mover during the climb.
        StateController.ToSpecificControl();
        aled.StopMovementAndSetToIdle();
        _paramAction();
        // IK stays off until the stay handler turns it back on at 0.7 normalized time.
        aled.TheFullBodyBipedIk.enabled = false;
    }

    public void SetToTopDestination()
    {
        Transform dest = Finder.FindMe<OutsideLadderTopDestinationId>().transform;
        Destintation = dest;
        // For the top direction: the player's nav is deactivated, and the mover is placed at the
        // top start and auto-moves to Destintation. Then the player's nav is reactivated, the
        // mover idles, and the LadderDown animation is triggered. The hash comes from this class's
        // own signals instance.
        _paramAction = () =>
        {
            PlayerMoveMono player = Finder.FindMe<PlayerMoveMono>();
            player.TheNavPair.SetNavComponentsToDeactivatedState();
            aled.SetTo(Finder.FindMe<OutsideLadderTopStartPositionId>().transform);
            aled.TheNavPair.ActivateNavAgent();
            TheAledJobMaker.Stop().Clear().AutoMoveAndPosition(Destintation).AddAction(() =>
            {
                player.TheNavPair.ActivateNavAgent();
                aled.StopMovementAndSetToIdle();
                aled.TheAnimatorParams.AnyStateHash = _aledAnimatorSignals.Ladder_LadderDown.GetAnyStateHash();
                // The trigger is reset before it is set so that any earlier request does not merge
                // with this one.
                aled.TheAnimatorParams.ResetAnyStateTrigger();
                aled.TheAnimatorParams.SetAnyStateTrigger();
            }).Start();
        };
    }

    public void SetToBottomDestination()
    {
        Transform dest = Finder.FindMe<OutsideLadderBottomDestinationId>().transform;
        Destintation = dest;
        // The bottom direction triggers LadderUp at once, with no auto-move first.
        _paramAction = () =>
        {
            aled.TheAnimatorParams.AnyStateHash = _aledAnimatorSignals.Ladder_LadderUp.GetAnyStateHash();
            aled.TheAnimatorParams.ResetAnyStateTrigger();
            aled.TheAnimatorParams.SetAnyStateTrigger();
        };
    }
}
