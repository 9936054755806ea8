/*
 * Declares the dialogue system's signals and two small payload classes. DialogueContext binds
 * DialogSignals as a cross-context singleton, so every consumer that injects it shares these
 * Signal instances. Dispatchers must pass exactly the parameter types declared on each field.
 */
using Beldetra.Common;
using strange.extensions.signal.impl;
using System;

namespace Calratec.Dialog
{
    public class DialogSignals
    {
        public Signal PlayDialog = new Signal();
        public Signal SkipDialog = new Signal();
        public Signal CancelDialog = new Signal();
        /// <summary>
        /// The payload order is the statement, a float, then a callback that takes a bool.
        /// </summary>
        public Signal<IStatement, float, Action<bool>> PlayLipSync = new Signal<IStatement, float, Action<bool>>();
        public Signal<IAnimation, Action> PlayAnimation = new Signal<IAnimation, Action>();
        /// <summary>
        /// The payload is a character and an integer pose.
        /// </summary>
        public Signal<Characters, int> SetTalkPose = new Signal<Characters, int>();
        public Signal LipSyncFinished = new Signal();
        public Signal<DialogueEndData> DialogFinished = new Signal<DialogueEndData>();

        public Signal<DialogDisplay> DisplayTutorial = new Signal<DialogDisplay>();
        public Signal HideTutorial = new Signal();

        public Signal<DialogDisplay> DisplayMessage = new Signal<DialogDisplay>();
        public Signal HideMessage = new Signal();

        public Signal SetDialoguePriorityToHigh = new Signal();
        public Signal SetDialoguePriorityToLow = new Signal();

        public Signal<IChoice> DisplayDialogueChoice = new Signal<IChoice>();
        /// <summary>
        /// The payload is an integer index, the same kind of key that Choice uses for its options.
        /// </summary>
        public Signal<int> SetDialogueChoice = new Signal<int>();
        public Signal DialogChoiceSelected = new Signal();

        public Signal PlayDefaultExamine = new Signal();
        public Signal PlayDefaultInteract = new Signal();
        public Signal PlayDefaultTalk = new Signal();
        public Signal PlayDefaultUse = new Signal();

        public Signal PlayNoCombine = new Signal();
        public Signal PlayNoItemUse = new Signal();

        public Signal PlayFirstInteract = new Signal();
        public Signal PlayCancelInteract = new Signal();
        public Signal PlayFlappingInteract = new Signal();
    }

    /// <summary>
    /// EndDialogueCommand reads this payload. When complete is true, the model's EndDialogue runs.
    /// When it is false, only the skip/cancel menu update is dispatched.
    /// </summary>
    public class DialogueEndData {
        public bool complete;

        public DialogueEndData(bool complete)
        {
            this.complete = complete;
        }
    }

    public class ReminderDelayTime
    {
        public float DelayTime;

        public ReminderDelayTime(float delayTime)
        {
            DelayTime = delayTime;
        }
    }
}
