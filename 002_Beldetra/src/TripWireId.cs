/*
 * Animator holder on the trip wire that receives the Trip trigger.
 */
using UnityEngine;

public class TripWireId : Id 
{
    public void Trip()
    {
        GetComponent<Animator> ().SetTrigger ("Trip");
    }
}
