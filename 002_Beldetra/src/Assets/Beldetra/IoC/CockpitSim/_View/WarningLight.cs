/*
 * A warning light and siren that stay off until Activate is called. The light then pulses between
 * minIntensity and maxIntensity. Each leg follows animCurve over maxTime seconds, and the
 * endpoints are swapped whenever the curve reaches 1.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class WarningLight : FeedbackObj
  {
    public Light light;
    public AudioSource siren;
    public AnimationCurve animCurve;
    private bool enabled = false;

    [Range(0.0f, 1.0f)]
    public float minIntensity;
    [Range(0.1f, 8.0f)]
    public float maxIntensity = 8.0f;
    private float initalIntensity;
    private float endIntensity;

    [Range(0.1f, 2.0f)]
    public float maxTime;
    private float time;
    
    protected override void OnStart()
    {
      this.light.enabled = false;
      this.light.intensity = minIntensity;
      this.initalIntensity = minIntensity;
      this.endIntensity = maxIntensity;
    }

    /// <summary>
    /// Example: min 0, max 8, maxTime 0.5 and a linear curve give intensity 4 at 0.25 s. At 0.5 s
    /// the ends swap and time resets, so it then falls from 8 toward 0.
    /// </summary>
    protected override void OnUpdate()
    {
      if(this.enabled)
      {
        this.time += Time.deltaTime;

        var curveAmount = animCurve.Evaluate(time/maxTime);
        // The intensity is not set on the frame the ends swap; the next frame continues from the
        // new start.
        if(curveAmount < 1.0f)
        {
          this.light.intensity = Mathf.Lerp(initalIntensity, endIntensity, curveAmount);
        }
        else
        {
          var temp = initalIntensity;
          this.initalIntensity = this.endIntensity;
          this.endIntensity = temp;
          this.time = 0.0f;
        }
        
      }
    }

    /// <summary>
    /// The light is turned on and the siren played; pulsing starts on the next OnUpdate.
    /// </summary>
    public override void Activate()
    {
      this.enabled = true;
      this.light.enabled = true;
      this.siren.Play();
    }
  }
}
