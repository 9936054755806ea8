/*
 * Holds only a reference to a Unity Animator and exposes no parameter accessors.
 */
using UnityEngine;

public class AledShipACAnimatorParams : IAledShipACAnimatorParams
{
	public AledShipACAnimatorParams(){}

    public Animator TheAnimator
    {
        get; set;
    }
}
