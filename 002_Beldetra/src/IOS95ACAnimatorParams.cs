/*
 * Declares Error and Internet Reset/Set pairs and a Copying bool flag.
 */
using UnityEngine;


public interface IOS95ACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetError();
	void SetError();
	void ResetInternet();
	void SetInternet();
	bool Copying { get; set; } //-B-//
}
