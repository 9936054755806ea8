/*
 * Animates the crank, pedals and chain from alternating pedal presses and reports pedalling
 * effort. A press counts only if the other side was pressed last. Each counted press queues a
 * stroke, up to two. OnUpdate starts a queued stroke by moving the crank target half a turn ahead,
 * and the angle eases toward it with SmoothDamp. Cancel starts a get-off sequence that adjusts the
 * queue, waits for the crank to settle, then resets and dispatches ExitBike.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.signal.impl;
using Calratec;
using Beldetra.Refactored;
using Beldetra.Player.Move;
using Beldetra.Common;

public class BikeCrank : Id
{
    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }
    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }
    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; } 
    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }

    public LeftBikePeddle LeftBikePeddle;
    public RightBikePeddle RightBikePeddle;
    SignalHandler theSignalHandler;
    float currentSpeed;
    public BicycleChain bikeChain;

    public SFXView ChainSFX;
    public SFXView PedalSFX;

    [PostConstruct]
    public void OnInit()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<float>(SetSpeed, TheBicycleSignals.SetSpeed);
        theSignalHandler.AddActionToSignal(RightPeddle, TheBicycleSignals.Select.OnDown);
        theSignalHandler.AddActionToSignal(LeftPeddle, TheBicycleSignals.Examine.OnDown);
        theSignalHandler.AddActionToSignal(OnGetOff, TheBicycleSignals.Cancel.OnUp);
        // Entering the bicycle state resets the press alternation and starts the chain sound.
        theSignalHandler.AddActionToSignal(Reset, ThePlayerStateSignals.Bicycle.OnEnter);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    public void Reset()
    {
        Reset(true);
    }

    public void Reset(bool playAudio)
    {
        // After a reset, only a RightPeddle (Select) press can count first. PlayerGetOff passes
        // false so the chain sound is not restarted while it stops.
        useSelect = false;
        useExamine = true;

        if (playAudio)
        {
            ChainSFX.Play();
        }
    }

    public void SetSpeed(float speed)
    {
        currentSpeed = speed;
        // Chain volume is clamped, so speeds above 1 play at full volume.
        ChainSFX.SetVolumeLive(Mathf.Clamp(currentSpeed, 0, 1));
    }

    void LeftPeddle()
    {
        if (useSelect)
        {
            useSelect = false;
            useExamine = true;
            Peddle();
        }
        // Sent on every press, counted or not, so the prompt UI sees every press.
        TheBicycleSignals.PeddleButtonPressed.Dispatch(Foot.Left);
    }

    void RightPeddle()
    {
        if (useExamine)
        {
            useExamine = false;
            useSelect = true;
            Peddle();
        }
        TheBicycleSignals.PeddleButtonPressed.Dispatch(Foot.Right);
    }
    public void Peddle()
    {
        if (gettingOff == false)
        {
            // The queue is capped at MaxQueuedPeddles, which is 2. Presses made while getting off
            // are ignored, so the get-off adjustment to the queue stays exact.
            peddlesQueued = Mathf.Clamp(peddlesQueued + 1, 0, MaxQueuedPeddles);
        }
    }

    float MaxRotation = 30;
    const int MaxQueuedPeddles = 2;
    const float FullSpeed = 0.2f;
    const float MinSpeed = 0.4f;
    const float SlowPeddleMax = 0.6f;
    Foot nextFoot = Foot.Right;
    bool useSelect = true;
    bool useExamine = true;
    int peddlesQueued = 0;
    float angle = 180;
    float angleTarget = 180;
    float velocity;
    float rotationsQueued = 0;
    float currentEffort;
    float peddleDistance;
    bool peddleAllowed = true;

    bool gettingOff;
    public override void OnUpdate()
    {
        base.OnUpdate();

        // A new stroke needs peddleAllowed, which is cleared here and set again when the angle
        // wraps past 180.
        if (peddleAllowed && peddlesQueued > 0)
        {
            peddleAllowed = false;
            rotationsQueued++;
            peddlesQueued--;

            TheBicycleSignals.Peddle.Dispatch(nextFoot);
            PedalSFX.Play();

            // nextFoot alternates on its own, whichever button was pressed.
            if (nextFoot == Foot.Left)
            {
                nextFoot = Foot.Right;
            }
            else
            {
                nextFoot = Foot.Left;
            }
        }

        // While a stroke is pending, the target is re-set each frame to half a turn ahead of the
        // current angle.
        if (rotationsQueued > 0)
        {
            angleTarget = angle + 180;
        }

        float before = angle;
        // The smoothing time goes from 0.4 s at speed 0 to 0.3 at speed 1 and 0.2 at speed 2 or
        // more. A higher speed makes the crank snappier.
        float time = Mathf.Lerp(MinSpeed, FullSpeed, currentSpeed / 2);
        angle = Mathf.SmoothDamp(angle, angleTarget, ref velocity, time);
        var rotationAmount = angle - before;
        transform.Rotate(Vector3.right, rotationAmount);
        bikeChain.Rotate(rotationAmount);
        // Both values drop by 180, which keeps the remaining distance. Example: angle 180 with a
        // stroke gives target 360. The first frame reaches 183, which wraps to 3 with target 180.
        // That consumes the stroke, and the crank then eases the remaining 177 degrees.
        if (angle > 180)
        {
            angle -= 180;
            angleTarget -= 180;
            peddleAllowed = true;
            rotationsQueued--;
        }
        // This is the fraction of a half turn still left. For example, target 180 and angle 90
        // gives 0.5.
        peddleDistance = (angleTarget - angle) / 180;
        // The pedals cancel the crank's rotation to stay level, then tilt oppositely. At crank
        // angle 0 the left pedal gets 0 and the right gets 30, and this reverses at 180.
        var newRotation = Quaternion.Euler(transform.localRotation.eulerAngles * -1);
        LeftBikePeddle.transform.localRotation = newRotation;
        RightBikePeddle.transform.localRotation = newRotation;
        var pedalAngle = Quaternion.Angle(transform.localRotation, Quaternion.identity);
        LeftBikePeddle.transform.Rotate(Vector3.right, Mathf.Lerp(0, MaxRotation, pedalAngle / 180));
        RightBikePeddle.transform.Rotate(Vector3.right, Mathf.Lerp(MaxRotation, 0, pedalAngle / 180));

        // Effort eases toward its target at a rate of deltaTime per frame. It is then broadcast
        // and fed to the player's Pedalling animator parameter.
        currentEffort = Mathf.Lerp(currentEffort, TargetEffort(), Time.deltaTime);
        TheBicycleSignals.SetEffort.Dispatch(currentEffort);

     
        ThePlayer.TheAnimatorParams.Pedalling = currentEffort;
    }

    float TargetEffort()
    {
        if (peddlesQueued > 1)
        {
            return 1;
        }
        // Takes the lower of the two. Speed effort is (speed-1)^2: speed 0 or 2 gives 1, speed 0.5
        // gives 0.25 and speed 1 gives 0.
        return Mathf.Min(EffortFromPeddling(), EffortFromSpeed());
    }

    float EffortFromPeddling()
    {
        if (peddlesQueued > 1)
        {
            return 1;
        }
        if (peddlesQueued > 0)
        {
            return SlowPeddleMax;
        }
        // With no queued presses, effort follows the remaining crank distance. For example, 0.5
        // gives 0.3.
        return Mathf.Clamp(peddleDistance, 0, 1) * SlowPeddleMax;
    }

    float EffortFromSpeed()
    {
        return Mathf.Pow(currentSpeed - 1, 2);
    }

    void OnGetOff()
    {
        gettingOff = true;

        // The queue is trimmed to one and then padded. With nextFoot Right and one queued, the
        // check returns false, so the queue becomes 2.
        if (peddlesQueued > 1)
        {
            peddlesQueued = 1;
        }

        if (isGoingToFinishOnRight() == false)
        {
            peddlesQueued++;
        }
        StartCoroutine(WaitForFootToReachTop());
    }

    bool isGoingToFinishOnRight()
    {
        if (nextFoot == Foot.Left)
        {
            // Returns true when nextFoot is Left and the queue is non-empty, or nextFoot is Right
            // and the queue is empty.
            return peddlesQueued > 0;
        }
        else
        {
            return peddlesQueued < 1;
        }
    }

    IEnumerator WaitForFootToReachTop()
    {
        // Polls once per frame until no presses are queued and the crank is within 40 degrees of
        // its target.
        while(peddlesQueued > 0 || Mathf.Abs(angleTarget - angle) > 40)
        {
            yield return null;
        }
        PlayerGetOff();
    }

    void PlayerGetOff()
    {
        gettingOff = false;
        Reset(false);
        ThePlayerSignals.ExitBike.Dispatch();
        ChainSFX.Stop(2);
    }
}
