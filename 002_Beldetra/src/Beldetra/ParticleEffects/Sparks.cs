/*
 * Makes a child light and particle system flicker like sparks. TurnOnSparks waits a delay, then
 * switches the light, emission and sound on. TurnOffSparks waits a burst time, then switches them
 * off. Each starts the other, and the two share the time and maxTime fields. OnEnable starts the
 * loop only if a ParticleSystem is found, and OnDisable ends it.
 */
using System;
using System.Collections;
using UnityEngine;
using Calratec.Scripts;

namespace Beldetra.ParticleEffects {
public class Sparks : BGView
{
    private Light light = null;
    private ParticleSystem particles = null;
    private SFXView _sfx = null;
    private float time;
    private float maxTime;
    /// <summary>
    /// Counts short delays in a row; SparkDelay raises it after each one and resets it to 1 on a
    /// long pause.
    /// </summary>
    private float noSparks = 1.0f;

    private Light TheLight
    {
        get
        {
            if (this.light == null)
            {
                this.light = this.GetComponentInChildren<Light>();
            }
            return this.light;
        }
    }

    private ParticleSystem TheParticles
    {
        get
        {
            if (this.particles == null)
            {
                this.particles = this.GetComponentInChildren<ParticleSystem>();
            }
            return this.particles;
        }
    }

    private SFXView SFX
    {
        get
        {
            if (this._sfx == null)
            {
                this._sfx = this.GetComponentInChildren<SFXView>();
            }
            return this._sfx;
        }
    }

    private float SparkDelay
    {
        get
        {
            // Random.Range(0, 100) yields 0 to 99, so a short delay comes with 74 in 100 odds
            // while noSparks is 1, 49 at 2, 24 at 3 and never at 4. That allows at most three
            // quick flashes before a 2 to 7 second pause.
            bool sparks = UnityEngine.Random.Range(0, 100) > 25.0f * this.noSparks;
            if (sparks)
            {
                this.noSparks += 1.0f;
                return this.SparkTime;
            }
            else
            {
                this.noSparks = 1.0f;
                return UnityEngine.Random.Range(2.0f, 7.0f);
            }
        }
    }

    private float SparkTime
    {
        get
        {
            return UnityEngine.Random.Range(0.03f, 0.1f);
        }
    }

    private float LightBrightness
    {
        get
        {
            return UnityEngine.Random.Range(5.0f, 8.0f);
        }
    }

    void OnEnable()
    {
        if (this.TheParticles != null)
        {
            this.maxTime = this.SparkDelay;
            this.StartCoroutine(this.TurnOnSparks());
        }
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }

    IEnumerator TurnOnSparks()
    {
        this.time = 0.0f;
        while (this.time < this.maxTime)
        {
            this.time += Time.deltaTime;
            yield return null;
        }
        this.TheLight.intensity = this.LightBrightness;
        // Emission follows brightness, so a brightness of 5 to 8 gives 20 to 32 particles per
        // second.
        this.TheParticles.emissionRate = this.TheLight.intensity * 4.0f;


        this.maxTime = SparkTime;

        this.SFX.Play(0.1f);
        this.StartCoroutine(this.TurnOffSparks());
    }

    IEnumerator TurnOffSparks()
    {
        this.time = 0.0f;
        while (this.time < this.maxTime)
        {
            this.time += Time.deltaTime;
            yield return null;
        }
        this.TheLight.intensity = 0.0f;
        this.TheParticles.emissionRate = 0.0f;

        this.maxTime = SparkDelay;
        this.SFX.Stop(0.2f);
        this.StartCoroutine(this.TurnOnSparks());
    }
}
}
