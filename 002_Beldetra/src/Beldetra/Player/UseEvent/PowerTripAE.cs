/*
 * Plays the trip sound as soon as the player's Trip interaction state starts, and at 0.83 of it
 * cuts to black and moves cinema audio to power-off. TripSequenceTrigger assigns TripSfx and calls
 * Init when the power-switch state exits, and it also brings the lights back afterwards.
 */
using UnityEngine;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Story;

using Assets.Beldetra.IoC.Cinema.Common;

namespace Beldetra.Player.UseEvent
{
    public class PowerTripAE : AnimationEventHandler
    {
        public TripMachineDownSfx TripSfx;

        [HideInInspector]
        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public ProgressStorySignal TheProgressStorySignal { get; set; }

        [Inject]
        public CinemaAudioSignals CinemaAudioSignals { get; set; }

        [Inject]
        public global::Assets.Beldetra.IoC.Cinema.Common.FadeToBlack fadeToBlackSignal { get; set; }

        AnimationEventHandler _animationEventHandler;

        public override void Init()
        {
            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Trip);
            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);

            // Offset 0 fires as soon as the state is entered, so TripSfx must be assigned before
            // Init.
            Add(0f, PlaySfx);
            Add(0.83f, TurnOffLights);

            SetType(Beldetra.Common.AnimationEventHandler.EventType.AutoRemove);

            InitPost();
        }

        void PlaySfx()
        {
            TripSfx.Play ();
        }

        void TurnOffLights()
        {
            fadeToBlackSignal.Dispatch(0.0f);
            CinemaAudioSignals.GoToPowerOff.Dispatch();
        }
    }
}
