/*
 * Drives the blackout gag when the player throws the power switch. Init binds to the player's
 * PowerSwitch interaction state on animator layer 0 and schedules three callbacks in rising order.
 * The first cuts instantly to black and moves cinema audio to power-off. The second eases audio
 * back to normal over 1.5. The third fades in over 0.3 and advances the story to ResetPower.
 */
using UnityEngine;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Story;

using Assets.Beldetra.IoC.Cinema.Common;

namespace Beldetra.Player.UseEvent
{
    public class PowerSwitchAE : AnimationEventHandler
    {
        [HideInInspector]
        public PowerSwitchItem PowerSwitch;
        AnimationEventHandler _animationEventHandler;

        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public ProgressStorySignal TheProgressStorySignal { get; set; }

        [Inject]
        public CinemaAudioSignals CinemaAudioSignals { get; set; }

        [Inject]
        public global::Assets.Beldetra.IoC.Cinema.Common.FadeToBlack fadeToBlackSignal { get; set; }

        [Inject]
        public global::Assets.Beldetra.IoC.Cinema.Common.FadeFromBlack fadeFromBlackSignal { get; set; }


        /// <summary>
        /// PowerSwitchItem.ItemAction calls this after it fires the trigger; InitPost comes last,
        /// once state, animator, layer, events and type are set.
        /// </summary>
        public override void Init()
        {
            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_PowerSwitch);
            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);

            Add(0.36f, TurnOffLights);
            Add(0.62f, ReEnableAudio);
            Add(0.75f, TurnOnLights);

            SetType(Beldetra.Common.AnimationEventHandler.EventType.AutoRemove);

            InitPost();
        }

        void TurnOffLights()
        {
            fadeToBlackSignal.Dispatch(0.0f);
            CinemaAudioSignals.GoToPowerOff.Dispatch();
        }

        void ReEnableAudio()
        {
            CinemaAudioSignals.GoToNormalOverTime.Dispatch (1.5f);
        }

        void TurnOnLights()
        {
            fadeFromBlackSignal.Dispatch(0.3f);
            TheProgressStorySignal.Dispatch(StoryStates.ResetPower);
        }
    }
}
