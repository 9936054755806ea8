/*
 * Plays dialogue animations for this view's character only and manages the skip hook for them. A
 * PlayAnimation request whose character matches starts the view's animation with a callback that
 * first detaches the SkipDialog listener and then continues the dialogue; skippable animations
 * attach that listener while they run. When any dialogue finishes, the same detach happens and the
 * view's animation is skipped.
 */
using strange.extensions.mediation.impl;
using System;
namespace Calratec.Dialog
{
    public class DialogueAnimationMediator : Mediator
    {
        [Inject]
        public DialogueAnimationView view { get; set; }

        [Inject]
        public DialogSignals dialogSignals { get; set; }

        public override void OnRegister()
        {
            dialogSignals.PlayAnimation.AddListener(Play);

            dialogSignals.DialogFinished.AddListener(Reset);
            dialogSignals.DialogFinished.AddListener(Skip);
        }

        public void OnDestroy()
        {
            dialogSignals.PlayAnimation.RemoveListener(Play);

            dialogSignals.DialogFinished.RemoveListener(Reset);
            dialogSignals.DialogFinished.RemoveListener(Skip);
        }

        void Play(IAnimation animation, Action callback)
        {
            if (view.Character == animation.Character)
            {
                // Delegate combination runs Reset before the caller's callback, so the skip
                // listener is gone before the dialogue moves on.
                Action theCallback = Reset;
                theCallback += callback;

                // Only skippable animations listen for SkipDialog; any other animation is not cut
                // short by a skip input.
                if(animation.AllowSkip)
                {
                    dialogSignals.SkipDialog.AddListener(Skip);
                }

                view.Play(animation.Animation, animation.Layer, animation.Length, theCallback);
            }
        }

        void Skip(DialogueEndData data)
        {
            Skip();
        }

        void Skip()
        {
            view.Skip();
        }

        void Reset(DialogueEndData data)
        {
            Reset();
        }

        void Reset()
        {
            dialogSignals.SkipDialog.RemoveListener(Skip);
        }
    }
}
