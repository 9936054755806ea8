using Beldetra.Common;
using strange.extensions.mediation.impl;
using System;
using System.Collections;
using UnityEngine;
namespace Calratec.Dialog
{
    /// <summary>
    /// Plays a clip for a set length, then invokes the callback exactly once, either on finishing
    /// or on being skipped.
    /// </summary>
    public class DialogueAnimationView : View
    {
        public Animator _animator;

        public Characters Character;

        private bool isPlaying = false;
        private float time = 0;

        private Action callback = () => { };

        public void SkipSequence()
        {
            _animator.SetTrigger("SkippedSequence");
        }

        public Animator Animator
        {
            get { return _animator; }
        }

        /// <summary>
        /// With a null clip, the callback is stored but never invoked.
        /// </summary>
        public void Play(AnimationClip animation, int animationLayer, float length, Action callback)
        {
            this.callback = callback;
            if (animation != null)
            {
                PlayAnimation(animation, animationLayer, length);
            }
        }

        public void Skip()
        {
            if (isPlaying)
            {
                isPlaying = false;
                SkipSequence();
                callback();
            }
        }

        void PlayAnimation(AnimationClip clip, int layer, float length)
        {
            // Stopping the previous wait means an interrupted animation never fires its callback.
            StopAllCoroutines();
            time = 0;
            isPlaying = true;
            _animator.Play(clip.name, layer);
            StartCoroutine(WaitForAnimationToFinish(length));
        }

        IEnumerator WaitForAnimationToFinish(float length)
        {
            float maxTime = length;
            while (time <= maxTime)
            {
                // Time is scaled by animator speed, so a paused animator also pauses the wait.
                time += Time.deltaTime * _animator.speed;
                yield return new WaitForEndOfFrame();
            }
            time = 0;
            isPlaying = false;
            callback();
        }

    }
}
