/*
 * Declares one OpenGate Reset/Set pair, also present on the English interface.
 */
using UnityEngine;


public interface IParkGateACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetOpenGate();
	void SetOpenGate();
}
