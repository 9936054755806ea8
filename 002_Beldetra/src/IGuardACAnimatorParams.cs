/*
 * Declares a Speed float and thirteen Reset/Set pairs for salute, two teas, two phones, platter,
 * bookcase, two computers, key, walk, button and newspaper.
 */
using UnityEngine;


public interface IGuardACAnimatorParams
{
	Animator TheAnimator { get; set; }
	/// <summary>
	/// The Salute and Newspaper pairs also appear on the newspaper and office chair interfaces.
	/// </summary>
	void ResetSalute();
	void SetSalute();
	float Speed { get; set; } //-F-//
	void ResetTea1();
	void SetTea1();
	void ResetTea2();
	void SetTea2();
	void ResetPhone1();
	void SetPhone1();
	void ResetPhone2();
	void SetPhone2();
	void ResetPlatter();
	void SetPlatter();
	void ResetBookcase();
	void SetBookcase();
	void ResetComputer1();
	void SetComputer1();
	void ResetComputer2();
	void SetComputer2();
	void ResetKey();
	void SetKey();
	void ResetWalk();
	void SetWalk();
	void ResetButton();
	void SetButton();
	void ResetNewspaper();
	void SetNewspaper();
}
