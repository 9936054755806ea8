/*
 * An animation event handler bound to the player's locked-door state on animator layer 0. It
 * registers one callback, which plays the bedroom-locked dialogue. That dialogue's marker is
 * looked up in the scene on first use and then cached.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class AledTannoyAE : AnimationEventHandler
{
    private AledBedroomLockedDialogueId _bedroomLockedDialogue;

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    private AledBedroomLockedDialogueId BedroomLockedDialogue
    {
        get
        {
            // The scene search repeats on every call while the cached reference is still null.
            if (_bedroomLockedDialogue == null)
            {
                _bedroomLockedDialogue = Finder.FindMe<AledBedroomLockedDialogueId>();
            }

            return _bedroomLockedDialogue;
        }
    }

    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.OpenDoor_LockedDoor);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);
        // The callback is keyed to the 0.1 point of the state set above.
        Add(0.1f, PlaySFX);
        InitPost();
    }

    private void PlaySFX()
    {
        BedroomLockedDialogue.Play();
    }
}
