/*
 * Spins this transform on every bicycle SetSpeed signal, by amount * SpeedMulti degrees around
 * MovementVector.
 */
using UnityEngine;
using strange.extensions.signal.impl;

using Beldetra.Common;

public class RecordPlayerRotation : Id
{
    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }

    [Range(0f, 100f)]
    public float SpeedMulti;
    public Vector3 MovementVector;

    SignalHandler theSignalHandler;

    [PostConstruct]
    public void OnInit()
    {
        theSignalHandler = new SignalHandler ();
        theSignalHandler.AddActionToSignal<float> (Rotate, TheBicycleSignals.SetSpeed);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy ();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll ();
        }
    }

    /// <summary>
    /// The step happens once per dispatch, not per second, so the spin rate follows how often
    /// SetSpeed fires.
    /// </summary>
    public void Rotate(float amount)
    {
        transform.Rotate(MovementVector, amount * SpeedMulti);
    }
}
