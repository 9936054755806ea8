/*
 * View that carries the claw machine camera for its mediator.
 */
using UnityEngine;

public class ClawMachineCameraView : InteractMapView {
}
