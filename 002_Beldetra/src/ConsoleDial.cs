/*
 * Drives a console dial's needle from the model's threat level. Each update picks a band of
 * allowed percentages around an average, wanders the percentage randomly inside it, maps that to
 * an angle between MinRotation and MaxRotation, and eases the needle there. Being active changes
 * the behaviour by type: Drop sinks toward 1, Shake gets a wider band, and Spin turns
 * continuously.
 */
using Assets.Beldetra.IoC.CockpitSim.Common;
using strange.extensions.context.api;
using UnityEngine;

public class ConsoleDial : FeedbackObj
{
    public enum DialType { FillUp, Drop, Shake, Spin };
    public DialType Type;

    public float MinRotation;
    public float MaxRotation = 360;

    public float StartValue = 30;

    private float rotationPercent;
    private float nextZ;
    private float average;

    //Clamps
    private float currentMin;
    private float currentMax;

    private float velocity;

    protected override void OnStart()
    {
        base.OnStart();
        average = StartValue;
        SetClampValues();
        SetRotation();
    }

    private void SetClampValues()
    {
        // This is the half-width of the band. For example, Threat 1 gives 9, so an inactive FillUp
        // dial with an average of (1+1)×5 = 10 ranges between 1 and 19.
        float timeProg = (model.Threat + 0.5f) * 6;//avarage time to go from min value to max
        if (active == false)
        {
            if (Type == DialType.FillUp)
            {
                average = (model.Threat + 1) * 5;
            }
            else if(Type == DialType.Drop)
            {
                average = StartValue - (model.Threat + 1);
                timeProg = (model.Threat + 0.5f) * 2;//avarage time to go from min value to max
            }
   
        }
        else
        {
            if(Type == DialType.Drop)
            {
                // Each call lowers the average by 0.5, down to 1. The band width is 0, so the
                // needle is pinned to the sinking average.
                average = Mathf.Clamp(average - 0.5f, 1, StartValue);
                timeProg = 0.0f;
            }
            if(Type == DialType.Shake)
            {
                timeProg = (model.Threat + 0.5f) * 12;
            }
        }

        // Both band edges stay within 0 to 100 percent.
        currentMin = Mathf.Clamp(average - timeProg, 0, 100);
        currentMax = Mathf.Clamp(average + timeProg, 0, 100);
    }

    private void SetRotation()
    {
        // The int overload of Random.Range returns -10 to 9, so each step moves up to 10 percent
        // before clamping into the band.
        rotationPercent = Mathf.Clamp((rotationPercent + UnityEngine.Random.Range(-10, 10)), currentMin, currentMax);
    }

    protected override void OnUpdate()
    {
        if (Time.timeScale <= 0)
            return;

        float currentZ = transform.localRotation.eulerAngles.z;
        if (active && Type == DialType.Spin)
        {
            currentZ = transform.localRotation.eulerAngles.z;
            // The needle aims 90 to 135 degrees ahead in the direction set by MaxRotation's sign.
            // The smooth time is clamped to 0.1–0.2 s, so it spins quickly whatever the threat.
            nextZ = Mathf.SmoothDamp(currentZ, currentZ + UnityEngine.Random.Range(90, 135) * Mathf.Sign(MaxRotation), ref velocity, Mathf.Clamp( 3 - model.Threat,0.1f,0.2f));
        }
        else
        {
            SetClampValues();
            // A new random percentage is picked only once the needle is within 1 degree of its
            // last target.
            if (Mathf.Abs(currentZ - nextZ) < 1)
            {
                SetRotation();
            }
            // For example, with MinRotation 0 and MaxRotation 360, 50 percent gives 180 degrees.
            float to = MinRotation + rotationPercent * (MaxRotation - MinRotation) / 100;
            if(to < 0)
            {
                to += 360;
            }
            currentZ = transform.localRotation.eulerAngles.z;
            // When the target is more than 180 degrees away, shifting it by 360 makes the needle
            // take the short way around.
            if(Mathf.Abs(currentZ - to) > 180)
            {
                to -= 360;
            }
            nextZ = Mathf.SmoothDamp(currentZ, to, ref velocity, 0.1f);
        }

        // The clamp keeps the angle in 0 to 360 before it is applied.
        nextZ = Mathf.Clamp(nextZ, 0, 360);
        transform.localRotation = Quaternion.Euler(new Vector3(0, 0, nextZ));
    }

    public override void Activate()
    {
    }
}
