/*
 * Leans the bike frame in time with strokes. Each Peddle signal sets the target to +6 degrees for
 * the left foot or -6 for the right. The effort signal, handled by SetSpeed, scales that target,
 * and OnUpdate eases the z rotation toward it.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.Refactored;

public class BikeFrameId : Id
{
    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }

    SignalHandler theSignalHandler;

    [PostConstruct]
    public void OnInit()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<Foot>(Peddle, TheBicycleSignals.Peddle);
        theSignalHandler.AddActionToSignal<float>(SetSpeed, TheBicycleSignals.SetEffort);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler!= null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    const float MaxLean = 6;
    Vector3 ShakeStrength = new Vector3(0.01f, 0.01f, 0.4f);
    float Strength;
    float lean;
    float TargetLean = MaxLean;

    public void SetSpeed(float speed)
    {
        Strength = speed;
    }

    public void Peddle(Foot foot)
    {
        if (foot == Foot.Left)
        {
            TargetLean = MaxLean;
        }
        else
        {
            TargetLean = -MaxLean;
        }   
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // Example: effort 0.5 on a left stroke gives a 3 degree target at a rate of 1.5*deltaTime.
        // Effort 0 eases the frame back upright.
        lean = Mathf.Lerp(lean, TargetLean * Strength, (Strength + 1) * Time.deltaTime);
        transform.localEulerAngles = new Vector3(0, 0, lean);
    }
}
