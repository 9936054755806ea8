/*
 * Needle that turns with each bicycle SetSpeed value and passes that value on to the dial.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class RecordPlayerNeedle : Id
{
    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }

    public float MinRotation;
    public float MaxRotation;

    public RecordPlayerDial Dial;

    SignalHandler theSignalHandler;

    [PostConstruct]
    public void OnInit()
    {
        theSignalHandler = new SignalHandler ();
        theSignalHandler.AddActionToSignal<float> (SetPitch, TheBicycleSignals.SetSpeed);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy ();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll ();
        }
    }

    public void SetPitch(float amount)
    {
        // The X angle is MinRotation + (MaxRotation - MinRotation) * amount / 2. So amount 0 gives
        // MinRotation, 1 gives the midpoint and 2 gives MaxRotation; values past 2 overshoot.
        transform.localEulerAngles = new Vector3 (MinRotation + (MaxRotation - MinRotation) * amount / 2, 0, 0);
        Dial.SetEmissive (amount);
    }
}
