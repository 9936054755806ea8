/*
 * Turns pedal signals into a bike speed and an audio pitch. Each pedal stroke raises a target
 * speed, and Update drains it at a BPM-derived rate and eases the actual speed toward it. Speed
 * and pitch are broadcast only while the game is unpaused. Riding time above 0.2 speed is banked
 * and reported to the achievement manager once it passes ten seconds, and again on exit.
 */
using System;
using Calratec;
using UnityEngine;
using Beldetra.Achievements;

public class BikeMinigame
{
    private BicycleSignals bikeSignals;

    private IAchievementManager _achievementManager;
    private SignalHandler theSignalHandler;

    public float PeddleStrength = 0.4f;
    public float TargetPeddlesPerSecond = 2.0f;
    public float CloseEnoughDistance = 0.1f;
    public float LerpSpeed = 0.5f;

    const float MinSpeed = 0.0f;
    const float MaxSpeed = 2.0f;

    const float MinPitch = 0.0f;
    const float MaxPitch = 2.0f;

    private float speed;
    private float targetSpeed;
    private float _timeSpent = 0f;

    private float currentPitch;

    public BikeMinigame(BicycleSignals signals, IAchievementManager achievementManager)
    {
        bikeSignals = signals;
        _achievementManager = achievementManager;

        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<Foot> (new Action<Foot> (Peddle), bikeSignals.Peddle);
        // At 120 BPM this gives 2 pedals per second, which sets how fast Update drains the target
        // speed.
        theSignalHandler.AddActionToSignal<float> (delegate(float bpm) {
            this.TargetPeddlesPerSecond = bpm / 60f;
        }, signals.SetBPM);
    }

    public float Speed { get { return speed; } }

    public float Pitch {
        get {
            return pitch;
        }
    }

    /// <summary>
    /// Within CloseEnoughDistance of 1 the pitch stays 1. With the default 0.1, speeds above map
    /// 1.1→1 and 2→2, and speeds below map 0.9→1 and 0→0. The cube then flattens values near 1 (f
    /// 1.5 gives 1.125) before the 0–2 clamp.
    /// </summary>
    float pitch {
        get {
            float f = 1.0f;
            if (Mathf.Abs(speed - 1.0f) > CloseEnoughDistance) {
                if (speed > 1.0f) {
                    float m1 = 1f / (1f - CloseEnoughDistance);
                    float c1 = 2f * (1 - (1f / (1f - CloseEnoughDistance)));
                    f = m1 * speed + c1;
                } else {
                    float m2 = 1f / (1f - CloseEnoughDistance);
                    f = m2 * speed;
                }
            }

            f = Mathf.Pow(f - 1f, 3) + 1f;

            return Mathf.Clamp(f, MinPitch, MaxPitch);
        }
    }

    void Peddle(Foot foot)
    {
        // Strokes add less as pitch rises: at pitch 1 a stroke adds 0.4×1.2 = 0.48, and at pitch 2
        // only 0.08.
        this.targetSpeed += PeddleStrength * (2.2f - pitch);
    }

    public void Update()
    {
        // With the defaults the target falls by 0.8 per second. At pitch 1, two strokes a second
        // add 0.96, so speed climbs until the rising pitch shrinks each stroke.
        this.targetSpeed -= PeddleStrength * Time.deltaTime * TargetPeddlesPerSecond;
        this.targetSpeed = Mathf.Clamp (this.targetSpeed, MinSpeed, MaxSpeed);
        this.speed = Mathf.Lerp(speed, targetSpeed, LerpSpeed * Time.deltaTime);

        currentPitch = pitch;

        if(speed > 0.2f) {
            _timeSpent += Time.deltaTime;
        }

        if (_timeSpent > 10f) {
            SendExerciseEvent();
        }

        if (Time.timeScale > 0.0f) {
            this.bikeSignals.SetSpeed.Dispatch(this.speed);

            bikeSignals.SetPitch.Dispatch(currentPitch);
        }

    }

    public void OnExit()
    {
        SendExerciseEvent();
    }

    private void SendExerciseEvent() {
        _achievementManager.FinishExercise(_timeSpent);
        _timeSpent = 0;
    }

}
