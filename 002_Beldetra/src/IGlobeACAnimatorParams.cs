/*
 * Declares an Animator reference with one Atlas Reset/Set pair.
 */
using UnityEngine;


public interface IGlobeACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetAtlas();
	void SetAtlas();
}
