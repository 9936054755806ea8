/*
 * A scene marker that holds a dialogue tree owner, so other code can find it and play that
 * dialogue.
 */
using Calratec.DialogueTrees;
using UnityEngine;

public class AledBedroomLockedDialogueId : Id
{
    public DTOwner Dialogue;

    public void Play()
    {
        Dialogue.Play();
    }
}
