/*
 * Builds a deck of toggleable cockpit actions, each wrapping one interaction signal, and deals one
 * out per GetNext call. OnConstruct fills the list and shuffles it, then appends the end-game
 * action so it always comes last. Once the deck is used up, every call returns a shared action
 * bound to the DoNothing signal. The end-game signal is routed to a handler that ends the minigame
 * at most once.
 */
using Assets.Beldetra.IoC.CockpitSim.Common;
using Assets.Beldetra.IoC.CockpitSim.Model;
using Calratec.Extensions;
using Calratec.Scripts;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Common
{
    public class InteractAction
    {
        private InteractionSignal TheSignal;
        public InteractAction(InteractionSignal signal) : this(signal, false)
        {
            
        }

        public InteractAction(InteractionSignal signal, bool isOn)
        {
            IsOn = isOn;
            TheSignal = signal;
        }

        public bool IsOn { get; private set; }

        public void Interact()
        {
            // Dispatches the current state before flipping it: an action built with isOn false
            // sends false, then true, then false on successive interactions.
            TheSignal.Dispatch(IsOn);
            IsOn = !IsOn;
        }
    }

    public class InteractionActions : IInteractionActions
    {
        readonly List<InteractAction> AllActions = new List<InteractAction>();
        private int next;

        private InteractAction DoNothing;

        [Inject]
        public InteractionSignals TheInteractionSignals { get; set; }
        [Inject]
        public ICockpitSimModel model { get; set; }

        public InteractAction GetNext()
        {
            // Past the end of the list, the same DoNothing action is returned each time and next
            // stops advancing.
            if(next >= AllActions.Count)
            {
                return DoNothing;
            }
            InteractAction action = AllActions[next];
            next++;
            return action;
        }

        private SignalHandler theSignalHandler;
        private bool hasEnded;

        [PostConstruct]
        public void OnConstruct()
        {
            DoNothing = new InteractAction(TheInteractionSignals.DoNothing);
            AllActions.Add(new InteractAction(TheInteractionSignals.EjextOxygen));
            AllActions.Add(new InteractAction(TheInteractionSignals.DepressuriseCabin));
            AllActions.Add(new InteractAction(TheInteractionSignals.VentSteam));
            AllActions.Add(new InteractAction(TheInteractionSignals.OpenCargoDoors, true));
            AllActions.Add(new InteractAction(TheInteractionSignals.LightSwitch, true));
            AllActions.Add(new InteractAction(TheInteractionSignals.EjectFuel));
            AllActions.Add(new InteractAction(TheInteractionSignals.FlightSafeDisabled, true));
            AllActions.Add(new InteractAction(TheInteractionSignals.LifeSupportOffline, true));
            // The shuffle runs before EndGame is added, so it can never move EndGame out of the
            // last slot.
            Randomize();
            AllActions.Add(new InteractAction(TheInteractionSignals.EndGame));
            theSignalHandler = new SignalHandler();
            theSignalHandler.AddActionToSignal<bool>(this.EndGame, TheInteractionSignals.EndGame);
        }

        private void EndGame(bool isOn)
        {
            // hasEnded ignores any later EndGame dispatches, such as a second interaction with the
            // EndGame action, which toggles it to true.
            if (hasEnded == false)
            {
                hasEnded = true;
                model.EndMinigame();
            }
        }

        public void Randomize()
        {
            AllActions.Shuffle();
        }
    }
}
