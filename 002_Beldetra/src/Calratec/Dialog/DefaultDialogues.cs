/*
 * Holds five dialogue trees assigned on the component and plays the one that matches each default
 * action (examine, talk, interact, use, or use with no item) when DefaultDialogueMediator calls
 * in.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec.DialogueTrees;

namespace Calratec.Dialog
{
    public class DefaultDialogues : View
    {
        public DialogueTree defaultExamine;
        public DialogueTree defaultTalk;
        public DialogueTree defaultInteract;
        public DialogueTree defaultUse;
        public DialogueTree noItemUse;

        public void OnDefaultExamine()
        {
            defaultExamine.Play();
        }

        public void OnDefaultTalk()
        {
            defaultTalk.Play();
        }

        public void OnDefaultInteract()
        {
            defaultInteract.Play();
        }

        public void OnDefaultUse()
        {
            defaultUse.Play();
        }

        public void OnNoItemUse()
        {
            noItemUse.Play();
        }

    }
}
