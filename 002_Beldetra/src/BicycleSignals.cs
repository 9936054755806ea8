/*
 * Bicycle signal set added to the input signals. It has float channels for speed, effort, pitch,
 * frog drowsiness and BPM, foot-based pedal signals and a frog-sleep trigger.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.Refactored;
using Assets.Beldetra.IoC;

public class BicycleSignals : InputSignals
{
    public Signal<float> SetSpeed = new Signal<float>();
    public Signal<float> SetEffort = new Signal<float>();
    public Signal<float> SetPitch = new Signal<float>();
    public Signal<float> SetFrogDrowsiness = new Signal<float>();
    public Signal<float> SetBPM = new Signal<float>(); 
    public Signal<Foot> Peddle = new Signal<Foot>();
    /// <summary>
    /// BikeCrank sends this on every button press. Peddle fires only when it actually starts a
    /// crank stroke.
    /// </summary>
    public Signal<Foot> PeddleButtonPressed = new Signal<Foot>();
    public Signal TriggerFrogSleep = new Signal();
}
