/*
 * Marker type; PurseItem finds it once to pivot the purse into the left hand.
 */
using UnityEngine;

public class PurseLeftHandPivotId : Id {}
