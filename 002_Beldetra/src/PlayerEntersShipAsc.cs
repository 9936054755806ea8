/*
 * Turns the mover to face the player as a fully controlled step. The first Update runs Init. Init
 * asks the outside item to turn the mover toward the player, idles it and queues an on-spot turn
 * job. Every Update, the first included, enables nav agent position updates and ticks the
 * animation and speed, the main job manager and the stopping job manager. _hasInitOnce stops the
 * job from being queued again after Exit.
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


public class PlayerEntersShipAsc : IAledSpecifiedControl
{
    [Inject] public AledMoverId aled { get; set; }
    
    [Inject] public AledJobMaker TheAledJobMaker { get; set; }

    [Inject] public AledStateController StateController { get; set; }
    
    [Inject] public IPlayerMoveMono ThePlayerMoveMono { get; set; }

    private bool _hasInitOnce;
    public void Init()
    {
        // Init does its work at most once per instance, even after Exit has cleared IsInit.
        if (_hasInitOnce) return;
        AledOutsideItemId outsideItem = Finder.FindMe<AledOutsideItemId>();
        outsideItem.GenericItem.TheActionCreator.TurnAledToPlayer();
        aled.StopMovementAndSetToIdle();
        // Stop and Clear drop any queued jobs so that the turn runs alone.
        TheAledJobMaker.Stop().Clear().AutoTurnOnSpot().Start();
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
            IsInit = false;
        }
    }

    bool _binocularControll;
    IEnumerator AledBinocularsController()
    {
        aled.TheNavPair.SetNavComponentsToDeactivatedState();
        while (true)
        {
            _binocularControll = true;
            float randomTime = UnityEngine.Random.Range(4f, 8f);
            float nowTime = 0;
            while (nowTime < randomTime)
            {
                nowTime += Time.deltaTime;
                yield return new WaitForEndOfFrame();

            }
            aled.TheAnimatorParams.BinocularsLook = !aled.TheAnimatorParams.BinocularsLook;
            
        }
    }

    public void Update()
    {

        // Unlike the other control steps, the first Update does not return after Init, so the jobs
        // start ticking on that same frame.
        if (!IsInit)
        {
            Init();
        }
        
        aled.TheNavPair.SetNavAgentUpdatePosition(true);
        aled.UpdateAnimatorAndSpeedController();
        aled.TheAledJobManager.Update();
        // The stopping job manager is ticked here as well as the main one.
        aled.AledStoppingJobManager.Update();
    }

}
