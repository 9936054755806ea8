/*
 * Marker Id with no members, found under the screwdriver to serve as Aled's left-hand pivot.
 */
using UnityEngine;
using Beldetra;

public class ScrewdriverAledLeftHandPivotId : Id {
}
