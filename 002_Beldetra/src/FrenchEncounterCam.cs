/*
 * Adds nothing to InteractMapView; FrenchEncounterCamMediator injects it and uses its Camera
 * component.
 */
using UnityEngine;
using Beldetra.Common;
using Beldetra.Player.Move;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

public class FrenchEncounterCam : InteractMapView {

}
