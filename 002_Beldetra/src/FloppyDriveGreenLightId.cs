/*
 * Marker type that FloppyDriveLightId looks up to show or hide the green light.
 */
using UnityEngine;
using Beldetra.Common;

public class FloppyDriveGreenLightId : Id {
}
