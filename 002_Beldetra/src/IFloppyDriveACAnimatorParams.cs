/*
 * Declares EjectDisk and InsertDisk Reset/Set pairs on an Animator reference.
 */
using UnityEngine;


public interface IFloppyDriveACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetEjectDisk();
	void SetEjectDisk();
	void ResetInsertDisk();
	void SetInsertDisk();
}
