/*
 * Declares Salute and Newspaper pairs, the same as the office chair interface.
 */
using UnityEngine;


public interface INewspaperACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetSalute();
	void SetSalute();
	void ResetNewspaper();
	void SetNewspaper();
}
