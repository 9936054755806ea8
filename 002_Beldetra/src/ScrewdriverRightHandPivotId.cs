/*
 * Marker Id for the pivot used when the player holds the screwdriver in the right hand.
 */
using UnityEngine;
using Beldetra;

public class ScrewdriverRightHandPivotId : Id {
}
