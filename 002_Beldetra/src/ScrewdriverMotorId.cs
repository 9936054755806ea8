/*
 * Marker Id for the screwdriver's motor, which gets reparented to Aled's right hand.
 */
using UnityEngine;
using Beldetra;

public class ScrewdriverMotorId : Id 
{
}
