/*
 * Defines the bool-carrying interaction signal and a holder with one instance per cockpit action,
 * created together with the holder. InteractionActions wraps each instance in an InteractAction,
 * which sends the action's on/off state at the moment of interaction as the bool.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Common
{
    public class InteractionSignal : Signal<bool>
    {
    }

    public class InteractionSignals
    {
        public InteractionSignal EjextOxygen = new InteractionSignal();
        public InteractionSignal DepressuriseCabin = new InteractionSignal();
        public InteractionSignal OpenCargoDoors = new InteractionSignal();
        public InteractionSignal VentSteam = new InteractionSignal();
        public InteractionSignal EjectFuel = new InteractionSignal();
        public InteractionSignal LightSwitch = new InteractionSignal();
        public InteractionSignal LifeSupportOffline = new InteractionSignal();
        public InteractionSignal FlightSafeDisabled = new InteractionSignal();

        public InteractionSignal EndGame = new InteractionSignal();
        public InteractionSignal DoNothing = new InteractionSignal();
    }
}
