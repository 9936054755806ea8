/*
 * Camera view whose Animator, on the same object, receives the Trip trigger.
 */
using UnityEngine;
using Assets.Beldetra.IoC.Cinema._View;

public class PowerTripCamera : CameraView 
{
    public void TriggerTrip()
    {
        GetComponent<Animator> ().SetTrigger ("Trip");
    }
}
