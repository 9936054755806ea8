/*
 * Animates the compressor valve and its air particles every frame from two FloatLerp values.
 * TurnOn turns the valve and, without a glove, raises emission to 30 over half a second. TurnOff
 * lowers emission to zero over one second, and Update then deactivates the particle object.
 */
using Beldetra.Common;
using UnityEngine;
public class CompressorValve : MonoBehaviour {
    public Transform ValveTransform;
    public ParticleSystem AirParticleEffect;
    private const float LerpOnTime = 0.5f;
    private const float LerpOffTime = 1f;
    private const float ValveOn = -45f;
    private const float ParticlesOff = 0f;
    private const float ParticlesOn = 30f;
    private FloatLerp ValveAngle = new FloatLerp(0, 0, 0);
    private FloatLerp ParticleEmissionRate = new FloatLerp(0, 0, 0);

    public void TurnOn(bool withGlove) {
        if (!withGlove) {
            ParticleEmissionRate = new FloatLerp(0, ParticlesOn, LerpOnTime);
            AirParticleEffect.gameObject.SetActive(true);
            AirParticleEffect.Play();
        }
        // Starts from the current angle, so each use adds another -45 degrees. For example, 0 goes
        // to -45, and a second use goes from 315 (how Unity reports -45) to 270.
        ValveAngle = new FloatLerp(ValveTransform.localEulerAngles.y, ValveTransform.localEulerAngles.y + ValveOn, LerpOnTime);
    }

    public void TurnOff() {
        ParticleEmissionRate = new FloatLerp(AirParticleEffect.emissionRate, ParticlesOff, LerpOffTime);
    }

    void Update() {
        var angle = ValveAngle.GetValue(Time.deltaTime);
        ValveTransform.localEulerAngles = new Vector3(0, angle, 0);

        var emissionRate = ParticleEmissionRate.GetValue(Time.deltaTime);
        AirParticleEffect.emissionRate = emissionRate;
        // The activeSelf check means the object is switched off only once, when emission first
        // reaches zero or below.
        if (AirParticleEffect.gameObject.activeSelf && emissionRate <= 0) {
            AirParticleEffect.gameObject.SetActive(false);
        }
    }
}
