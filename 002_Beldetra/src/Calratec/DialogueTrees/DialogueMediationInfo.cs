/*
 * Plain data carriers that bundle what one dialogue step needs: options, a spoken statement, a
 * talk pose, an animation or a signal wait. Each one also stores the callback the receiver is
 * given to move the dialogue on.
 */
using System;
using System.Collections.Generic;
using Beldetra.Common;
using UnityEngine;
using Calratec.Dialog;
using NodeCanvas.DialogueTrees;

namespace Calratec.DialogueTrees
{
    public class DialogueOptionsInfo
    {
        public float availableTime;
        public ILipSync reminder;
        /// <summary>
        /// Takes an int, while options maps each statement to an int value.
        /// </summary>
        public Action<int> SelectOption;

        /// <summary>
        /// The only constructor always replaces this initial dictionary with its argument, which
        /// may be null.
        /// </summary>
        public Dictionary<IStatement, int> options = new Dictionary<IStatement, int>();

        public DialogueOptionsInfo(ILipSync reminder, Dictionary<IStatement, int> options, float availableTime,
            Action<int> callback)
        {
            this.reminder = reminder;
            this.options = options;
            this.availableTime = availableTime;
            SelectOption = callback;
        }
    }

    public class DialogueSpeechInfo
    {
        public IDialogueActor actor;
        public Action<bool> Continue;
        public IStatement statement;
        /// <summary>
        /// Stored exactly as given; nothing here checks its range.
        /// </summary>
        public float normalizedTime;

        public DialogueSpeechInfo(IDialogueActor actor, IStatement statement, float normalizedTime, Action<bool> callback)
        {
            this.actor = actor;
            this.statement = statement;
            this.normalizedTime = normalizedTime;
            Continue = callback;
        }
    }

    public class DialogueTalkPoseInfo
    {
        public Characters Actor;
        public int TalkPose;

        public DialogueTalkPoseInfo(Characters actor, int talkPose)
        {
            Actor = actor;
            TalkPose = talkPose;
        }
    }

    public class DialogueAnimationInfo
    {
        public IAnimation animation;
        public Action Continue;

        public DialogueAnimationInfo(IAnimation animation, Action callback)
        {
            this.animation = animation;
            Continue = callback;
        }
    }

    public class DialogueSignalInfo
    {
        /// <summary>
        /// Passed through unchanged for the receiver to read.
        /// </summary>
        public bool CanSkip;
        public Action Continue;

        public DialogueSignalInfo(bool CanSkip, Action callback)
        {
            this.CanSkip = CanSkip;
            Continue = callback;
        }
    }
}
