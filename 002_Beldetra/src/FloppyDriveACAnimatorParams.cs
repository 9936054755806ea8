/*
 * Wraps an Animator's EjectDisk and InsertDisk triggers. They are independent, so raising one does
 * not clear the other, and each Reset method drops only its own pending trigger.
 */
using UnityEngine;

public class FloppyDriveACAnimatorParams : IFloppyDriveACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public void ResetEjectDisk()
    {
        TheAnimator.ResetTrigger("EjectDisk");
    }

    public void SetEjectDisk()
    {
        TheAnimator.SetTrigger("EjectDisk");
    }

    public void ResetInsertDisk()
    {
        TheAnimator.ResetTrigger("InsertDisk");
    }

    public void SetInsertDisk()
    {
        TheAnimator.SetTrigger("InsertDisk");
    }
}
