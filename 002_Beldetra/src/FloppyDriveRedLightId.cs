/*
 * Marker type that FloppyDriveLightId looks up to show or hide the red light.
 */
using UnityEngine;
using Beldetra.Common;

public class FloppyDriveRedLightId : Id {
}
