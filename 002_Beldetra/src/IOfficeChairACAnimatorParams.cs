/*
 * Declares Salute and Newspaper pairs, the same as the newspaper interface.
 */
using UnityEngine;


public interface IOfficeChairACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetSalute();
	void SetSalute();
	void ResetNewspaper();
	void SetNewspaper();
}
