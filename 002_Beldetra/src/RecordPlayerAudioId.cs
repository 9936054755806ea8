/*
 * Plays the record player's audio and ties it to the bicycle signals. Each SetPitch value starts
 * or stops playback and sets the pitch, and BPM changes are forwarded as SetBPM. Pause and resume
 * fade the volume over 0.2 using unscaled time. Update pauses the source once the volume reaches
 * about zero and unpauses it when the volume rises again.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra;

public class RecordPlayerAudioId : PauseableId
{
    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }

    private SFXView _audioSource;

    private SFXView audioSource
    {
        get
        {
            if (_audioSource == null)
            {
                _audioSource = GetComponent<SFXView> ();
            }

            return _audioSource;
        }
    }

    public AudioClip AudioClip
    {
        get { return audioSource.GetClip (); }
        set { audioSource.SetClip (value); }
    }

    private float _nextBPM;

    public float BPM
    {
        set
        {
            // Before injection the value is held, and OnInit sends it only if it is above 0.
            if (TheBicycleSignals == null)
            {
                _nextBPM = value;
            }
            else
            {
                TheBicycleSignals.SetBPM.Dispatch (value);
            }
        }
    }

    public AnimationCurve LessThanOne;
    public AnimationCurve MoreThanOne;

    SignalHandler theSignalHandler;
    public bool Lullaby;

    [PostConstruct]
    public void OnInit()
    {
        theSignalHandler = new SignalHandler ();
        theSignalHandler.AddActionToSignal<float> (SetSpeed, TheBicycleSignals.SetPitch);

        // Flushes a BPM that was set before injection; later sets dispatch directly.
        if (_nextBPM > 0f)
        {
            TheBicycleSignals.SetBPM.Dispatch (_nextBPM);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy ();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll ();
        }
    }

    bool isPlaying;
    public void SetSpeed(float value)
    {
        // Playback starts once when value rises above 0.1 and stops at 0.1 or below; isPlaying
        // stops Play from restarting on every call.
        if (value > 0.1f)
        {
            if (!isPlaying)
            {
                isPlaying = true;
                audioSource.Play();
            }
        }
        else
        {
            audioSource.Stop();
            isPlaying = false;
        }

        // Below 1 the pitch is LessThanOne(value); from 1 up it is 1 + MoreThanOne(value - 1). For
        // example, 1.5 gives 1 + MoreThanOne(0.5).
        if (value < 1f)
        {
            audioSource.SetPitch(LessThanOne.Evaluate(value));
        }
        else
        {
            audioSource.SetPitch(1f + MoreThanOne.Evaluate(value - 1f));
        }

        if (Lullaby)
        {
            TheBicycleSignals.SetFrogDrowsiness.Dispatch (value);
        }
    }

    /// <summary>
    /// Holds the volume at 1 until the first pause or resume.
    /// </summary>
    FloatLerp pauseLerp = new FloatLerp(1f, 1f, 0f);

    public override void OnPause ()
    {
        base.OnPause ();

        pauseLerp = new FloatLerp (audioSource.Volume, 0f, 0.2f);
    }

    public override void OnResume ()
    {
        base.OnResume ();

        pauseLerp = new FloatLerp (audioSource.Volume, 1f, 0.2f);
    }

    bool audioSourcePaused;

    void Update()
    {
        audioSource.Volume = pauseLerp.GetValue(Time.unscaledDeltaTime);

        if (audioSourcePaused)
        {
            if (audioSource.Volume > Mathf.Epsilon)
            {
                audioSource.Unpause ();
                audioSourcePaused = false;
            }
        }
        else
        {
            if (audioSource.Volume < Mathf.Epsilon)
            {
                audioSource.Pause ();
                audioSourcePaused = true;
            }
        }
    }
}
