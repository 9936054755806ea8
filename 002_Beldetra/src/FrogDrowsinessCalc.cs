using Beldetra.Story;
using UnityEngine;

/// <summary>
/// Turns the pedalling pitch into a drowsiness level from 0 to 1, and dispatches the frog-sleep
/// signals once drowsiness has stayed high for long enough.
/// </summary>
public class FrogDrowsinessCalc
{
    private SignalHandler theSignalHandler;

    public ProgressStorySignal ProgressStory { get; set; }
    public BicycleSignals TheBicycleSignals { get; set; }

    #region Calculations Variables
    private const float AllowedRange = 0.1f;
    private const float TimeRequired = 8f;
    private const float TimeRequiredAtMaxDrowsiness = 6f;
    private float time = 0;
    #endregion

    private bool sleepTriggered = false;
    /// <summary>
    /// A pitch of 1.0 is the target pace. It is set only through SetFrogDrowsiness and starts at 0,
    /// which counts as out of range.
    /// </summary>
    private float pitch;

    public FrogDrowsinessCalc(ProgressStorySignal progressStory, BicycleSignals signals)
    {
        ProgressStory = progressStory;
        TheBicycleSignals = signals;
        
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<float>(SetDrowsiness, TheBicycleSignals.SetFrogDrowsiness);
    }

    private void SetDrowsiness(float value)
    {
        pitch = value;
    }

    /// <summary>
    /// Clears the sleep timer and re-arms the trigger. Drowsiness itself is kept.
    /// </summary>
    public void Reset()
    {
        time = 0;
        sleepTriggered = false;
    }

    public float Drowsiness { get; private set; }

    // Call this from update, 
    public void Update()
    {
        // After sleep has triggered, nothing updates until Reset is called, so the signals fire
        // only once per Reset.
        if (!sleepTriggered)
        {
            // per second, hold riding pitch within +/-10% for 12.5% drowsiness
            if (Mathf.Abs(1.0f - pitch) < AllowedRange)
                Drowsiness += 0.125f * Time.deltaTime;
            // but out of the riding pitch, then slowly lose drowsiness
            else
            {
                // Make the drowsiness lose just as fast as you ride at the wrong pitch. Slower = More Pedaling; Faster = Less Pedaling
                Drowsiness -= Mathf.Abs(1.0f - pitch) * Time.deltaTime;
            }

            // Around the same time as first reaching 90%
            if (Drowsiness > 0.9f)
                time += Time.deltaTime;
            // but out of the riding pitch or under 90% drowsiness, then slowly lose progress
            else
                time = Mathf.Clamp(time - Mathf.Abs(1.0f - pitch) * Time.deltaTime * TimeRequiredAtMaxDrowsiness, 0, TimeRequiredAtMaxDrowsiness);

            // For example, holding the pace from 0 takes 0.9 / 0.125 = 7.2 s to pass 90%, then
            // another 6 s above 90% before sleep triggers.
            if (time > TimeRequiredAtMaxDrowsiness)
            {
                sleepTriggered = true;
                TheBicycleSignals.TriggerFrogSleep.Dispatch();
                ProgressStory.Dispatch(StoryStates.PutFrogsToSleep);
            }

            // The clamp runs after the checks, so within one frame Drowsiness may briefly go below
            // 0 or above 1.
            Drowsiness = Mathf.Clamp(Drowsiness, 0, 1);
        }
    }
}
