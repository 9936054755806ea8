/*
 * Makes a sprite flicker like sparks by alternating an idle phase with a sparking phase, each
 * lasting a random time counted in OnUpdate. Starting a spark jitters rotation, scale and local
 * position around the values captured in OnStart, plays the SFXView at a jittered volume and shows
 * every child. Reset stops the sound, hides the children and picks the next idle length from
 * Frequency.
 */
using UnityEngine;
using Calratec;
using System.Collections.Generic;
using System;

public class SparksSprite : Id
{

    public Vector3 RotationAmount;
    private Vector3 InitalRotation;

    public Vector3 ScaleAmount;
    private Vector3 InitalScale;

    public Vector3 MovementAmount;
    private Vector3 InitalPosition;


    [Range(1, 10)]
    public float Frequency;
    [Range(0.01f, 1f)]
    public float LastingTime;


    List<GameObject> Children = new List<GameObject>();

    private float _avVolume = 0;
    SFXView _sfx;

    SFXView SFX
    {
        get
        {
            // The first access, in Reset from OnStart, records the configured volume in _avVolume
            // before StartSparking changes it.
            if (_sfx == null)
            {
                _sfx = GetComponent<SFXView>();

                if (_sfx != null)
                    _avVolume = _sfx.Volume;
            }

            return _sfx;
        }
    }


    protected override void OnStart()
    {
        base.OnStart();

        InitalRotation = transform.eulerAngles;
        InitalScale = transform.localScale;
        InitalPosition = transform.localPosition;

        for (int i = 0; i < transform.childCount; i++)
            Children.Add(transform.GetChild(i).gameObject);


        Reset();
    }

    Vector3 GetNewRotation()
    {
        return InitalRotation + new Vector3(UnityEngine.Random.Range(-RotationAmount.x, RotationAmount.x), UnityEngine.Random.Range(-RotationAmount.y, RotationAmount.y), UnityEngine.Random.Range(-RotationAmount.z, RotationAmount.z));
    }
    Vector3 GetNewScale()
    {

        return InitalScale + new Vector3(UnityEngine.Random.Range(-ScaleAmount.x, ScaleAmount.x), UnityEngine.Random.Range(-ScaleAmount.y, ScaleAmount.y), UnityEngine.Random.Range(-ScaleAmount.z, ScaleAmount.z));
    }
    Vector3 GetNewPosition()
    {

        return InitalPosition + new Vector3(UnityEngine.Random.Range(-MovementAmount.x, MovementAmount.x), UnityEngine.Random.Range(-MovementAmount.y, MovementAmount.y), UnityEngine.Random.Range(-MovementAmount.z, MovementAmount.z));
    }


    void SetNewPosition()
    {
        transform.eulerAngles = GetNewRotation();
        transform.localScale = GetNewScale();
        transform.localPosition = GetNewPosition();
    }

    void Reset()
    {
        time = 0;

        // Example: Frequency 4 gives 20 / 4 = 5, so the idle phase lasts between 1.25 and 10
        // seconds; a higher Frequency gives shorter gaps.
        var maxFrequency = 20f / Frequency;
        maxTime = UnityEngine.Random.Range(maxFrequency / 4, maxFrequency * 2);

        sparking = false;

        if (SFX != null)
            SFX.Stop(0.2f);

        foreach (var child in Children)
            child.SetActive(false);
    }

    void StartSparking()
    {
        SetNewPosition();

        time = 0;
        // Example: a LastingTime of 0.5 gives a spark lasting 0.25 to 1 seconds.
        maxTime = UnityEngine.Random.Range(LastingTime / 2, LastingTime * 2);

        sparking = true;

        if (SFX != null)
        {            
                // Example: an average volume of 0.5 gives 0.4 to 0.6, while an average of 0.15
                // gives 0.05 to 0.25, which is clamped up to at least 0.2.
                SFX.Volume = Mathf.Clamp(UnityEngine.Random.Range(_avVolume - 0.1f, _avVolume + 0.1f), 0.2f, 1f);
                SFX.Play(0.1f);
        }

        foreach (var child in Children)
            child.SetActive(true);
    }


    float time;
    float maxTime;
    bool sparking;

    public override void OnUpdate()
    {
        base.OnUpdate();

        // Once time reaches maxTime the phase flips. The frame that flips adds no deltaTime, and
        // both branches reset time to 0.
        if(time < maxTime)
        {
            time += Time.deltaTime;
        }
        else
        {
            if(sparking)
            {
                Reset();
            }
            else
            {
                StartSparking();
            }
        }

    }
}
