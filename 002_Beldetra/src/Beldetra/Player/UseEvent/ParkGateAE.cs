/*
 * Attaches two timed callbacks to the player's open-gate animation state on animator layer 0. At
 * offset 0 the player state switches to ParkGateCam, and at 0.94 it switches to
 * BlockingInteractionWheelAndInventory. Init sets the state, animator, layer, callbacks and the
 * AutoRemove type before InitPost, and ParkGateItem calls Init in its PostConstruct.
 */
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using System;

namespace Beldetra.Player.UseEvent
{
    public class ParkGateAE : AnimationEventHandler
    {
        [Inject] public IPlayerMoveMono ThePlayer { get; set; }
        [Inject] public PlayerSignals ThePlayerSignals { get; set; }

        public override void Init()
        {
            this.SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_OpenGate);
            this.SetAnimator(ThePlayer.TheUnityAnimator);
            this.SetLayer(0);

            Add(0, new Action(UseGateCam));
            Add(0.94f, new Action(EndGateCam));

            this.SetType(EventType.AutoRemove);
            InitPost();
        }

        void UseGateCam()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.ParkGateCam);
        }
        void EndGateCam()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
        }

    }
}
