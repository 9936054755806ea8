/*
 * Two signals, each carrying a rock's look-at transform, one per camera location.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class RockSignals
{
    public Signal<Transform> InteractWithLandingZoneRock = new Signal<Transform>();
    public Signal<Transform> InteractWithNomansLandRock = new Signal<Transform>();
}
