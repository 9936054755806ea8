/*
 * Plays a sound when a chosen animator state on a given layer passes a set normalized time.
 * OnStart looks for an Animator on this object, then in the children of up to ten ancestors. If
 * the reader, state, path or clip is missing, the component disables itself. Each frame, Update
 * compares the current state hash with AnimatorState. A fired flag stops repeats within one pass.
 * Leaving the state, or starting a new loop when Looping is set, rearms the flag.
 */
using System;
using UnityEngine;
using Calratec.Common;

public class AnimationSFX : SFXView {
    public int Layer = 0;
    public float NormalizedTime = 0f;

    [HideInInspector]
    public SFXAnimatorState AnimatorState;

    private Animator _animator;
    private AnimatorReader _animatorReader;
    public bool Looping;

    private const int MaxJumps = 10;

    protected override void OnStart() {

        base.OnStart();

        _animator = FindAnimator();

        if (_animator != null) {
            _animatorReader = new AnimatorReader(_animator);
		}

        if(_animatorReader == null || AnimatorState == null || string.IsNullOrEmpty(AnimatorState.FullPath) || Clip == null) {

            Debug.LogError("Error initalizing SFX - " + name + " it will now be disabled.");
            enabled = false;
        }
    }

    private Animator FindAnimator() {

        var animator = GetComponent<Animator>();

        Transform parent = transform.parent;
        int i = 0;
        // GetComponentInChildren on a parent also checks the parent itself. The climb stops at the
        // root or after MaxJumps steps.
        while (parent != null && (animator == null && i < MaxJumps)) {
            i++;
            animator = parent.GetComponentInChildren<Animator>();
            if (animator == null) parent = parent.parent;
        }

        if(parent == null) {
            Debug.LogError("Error initalizing SFX - Could not find animtor for sfx: " + name);
        }

        return animator;

    }

    private bool fired;
    private int _loops;
    private void Update() {
        
        if(_animatorReader.GetNowStateHash(Layer).Equals(AnimatorState.NameHash)) {
            var animatorTime = _animatorReader.GetStateTime(Layer, AnimatorState.NameHash);
            
			// With Looping set, the whole part of the time rising above the stored count means a
			// new loop has begun. For example, 0.9 is followed by 1.1, so the sound can fire
			// again.
			if(Looping && Mathf.FloorToInt(animatorTime) > _loops) {
				fired = false;
			}
			
            _loops = Mathf.FloorToInt(animatorTime);
           	
            // Example: NormalizedTime is 0.25 and the time is 1.3. _loops becomes 1, and 1.3 >
            // 1.25, so the sound fires once in that loop.
            if (!fired && animatorTime > _loops + NormalizedTime) {
				fired = true;
                if(Condition()){
                    Play();
                }            
            }
            

        }
        else {
            // Leaving the state rearms the sound for the next time the state is entered.
            fired = false;
        }

    }

    /// <summary>
    /// Subclasses can override this to veto playback. The fired flag is set before the check, so a
    /// veto is not retried in the same pass.
    /// </summary>
    protected virtual bool Condition() {
        return true;
    }
}
