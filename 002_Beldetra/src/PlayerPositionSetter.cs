/*
 * Puts the injected player into the cockpit seat in a fixed order. It triggers the seat item's
 * action, marks the animator as sitting and plays the sitting-in-chair state. It then hands
 * movement to root motion, stops the NavMeshAgent from moving the transform and places the player
 * at the DemoInit transform. Last it plays the sitting idle state. thePlayer must be injected
 * before PlayerToCockpit is called.
 */
using UnityEngine;

using strange.extensions.signal.impl;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector;
using strange.extensions.mediation.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.impl;

using Beldetra.Player.Move;
using Beldetra.Common;

public class PlayerPositionSetter 
{
    public PlayerPositionSetter()
    {
    }

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    public void PlayerToCockpit()
    {
        var cockpitChair = (Finder.FindMe<CockpitChairItemId>("ItemCockpitSeat").Item as CockpitChairItem);
        cockpitChair.ItemAction();


        thePlayer.TheAnimatorParams.Sitting = true;

        thePlayer.TheUnityAnimator.Play(new EnglishAnimatorSignals().CockpitSit_SittingInChair.GetNameHash());

        thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;
        // With updatePosition off the agent no longer writes the transform position, so root
        // motion and the placement below are not overridden by it.
        thePlayer.ThePlayerDestinationHandler.TheNavMeshAgent.updatePosition = false;

        var cockpitSeat = Finder.FindMe<Transform>("DemoInit");

        thePlayer.GetPlayerTransformObject().SetToUsingPlaner(cockpitSeat);


        // Played after placement; this is the second Play call on the same animator in this
        // method.
        thePlayer.TheUnityAnimator.Play(new EnglishAnimatorSignals().CockpitSit_SittingIdle.GetNameHash());


    }

}
