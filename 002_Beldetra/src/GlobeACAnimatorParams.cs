/*
 * Raises or clears the Atlas trigger on whichever Animator is assigned.
 */
using UnityEngine;

public class GlobeACAnimatorParams : IGlobeACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public void ResetAtlas()
    {
        TheAnimator.ResetTrigger("Atlas");
    }

    public void SetAtlas()
    {
        TheAnimator.SetTrigger("Atlas");
    }
}
