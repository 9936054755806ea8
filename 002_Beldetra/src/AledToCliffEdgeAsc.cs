/*
 * Walks the mover to the ladder destination and then lets it look through binoculars indefinitely.
 * On the first Update, Init queues one job chain. The chain hands nav agent activation to the
 * player, disables the outside item, auto-moves to the ladder destination, sets the binocular
 * animator parameters and clears AutoMove, reactivates the item, and finally runs the endless
 * binocular coroutine. After that, each Update takes one branch. It enables the nav obstacle once
 * the binocular loop has started; otherwise it enables the nav agent if it is off; otherwise it
 * ticks the animation and the jobs.
 */
using System;
using System.Collections;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;


public class AledToCliffEdgeAsc : IAledSpecifiedControl
{
    [Inject] public AledMoverId aled { get; set; }

    [Inject] public AledJobMaker TheAledJobMaker { get; set; }

    [Inject] public AledStateController StateController { get; set; }

    private bool _hasInitOnce;

    

    private bool _binocularControll;

    public void Init()
    {
        // Because of this guard, the job chain is queued at most once per instance, even after
        // Exit resets IsInit.
        if (_hasInitOnce) return;

        AledOutsideItemId outsideItem = Finder.FindMe<AledOutsideItemId>();
        
        TheAledJobMaker.Stop()
        .Clear()
        .AddAction(() =>
        {
            Finder.FindMe<PlayerMoveMono>().ControlPlayerNavAgentActivation();
            outsideItem.GenericItem.SetActivated(false);
        })
        .AutoMoveAndPosition(Finder.FindMe<SupplyCrateAledLadderDestinationId>().transform)
        .AddAction(() => { aled.TheAnimatorParams.TurnOnSpot = false; aled.TheAnimatorParams.ResetBinoculars(); aled.TheAnimatorParams.SetBinoculars();aled.TheAnimatorParams.BinocularsLook = true;StateController.RemoveFromState(AledMoverState.AutoMove);})
        .AddAction(() => { outsideItem.GenericItem.SetActivated(true); })
        .AddEnumator(AledBinocularsController())
        .Start();

        IsInit = true;
        _hasInitOnce = true;
    }
    public bool IsInit { get; set; }
    public bool IsCompletelyControlled { get { return true; } set { } }
    public bool ShouldLookAtPlayer { get; set; }

    public void Exit()
    {
        if (IsInit)
        {
            aled.TheAnimatorParams.BinocularsLook = false;
            IsInit = false;
        }
    }

    /// <summary>
    /// The nav components are deactivated once, and then BinocularsLook is toggled after every
    /// random wait. Setting _binocularControll tells Update to switch to the nav obstacle.
    /// </summary>
    IEnumerator AledBinocularsController()
    {
        aled.TheNavPair.SetNavComponentsToDeactivatedState();
        while (true)
        {
            _binocularControll = true;
            // Random.Range with floats includes both ends, so each wait is from 4 to 8 seconds.
            float randomTime = UnityEngine.Random.Range(4f, 8f);
            float nowTime = 0;
            while (nowTime < randomTime)
            {
                nowTime += Time.deltaTime;
                // The loop yields once per frame and adds up deltaTime, so the wait follows game
                // time.
                yield return new WaitForEndOfFrame();

            }
            aled.TheAnimatorParams.BinocularsLook = !aled.TheAnimatorParams.BinocularsLook;
            
        }
    }

    public void Update()
    {

        if (!IsInit)
        {
            Init();
        }
        else if (_binocularControll && !aled.TheNavPair.IsNavObstacleEnabled())
        {
            // On a frame where the obstacle is enabled, neither the animator nor the job manager
            // is ticked.
            aled.TheNavPair.ActivateNavObstacle();
        }
        else if (!aled.TheNavPair.IsNavAgentEnabled())
        {
            aled.TheNavPair.ActivateNavAgent();
        }
        else
        {
            aled.TheNavPair.SetNavAgentUpdatePosition(true);
            aled.UpdateAnimatorAndSpeedController();
            aled.TheAledJobManager.Update();
        }
    }
}
