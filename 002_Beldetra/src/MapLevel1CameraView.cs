/*
 * An InteractMapView subtype that gives map level 1 its own mediator.
 */
using Assets.Beldetra.IoC.Cinema._View;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

public class MapLevel1CameraView : InteractMapView
{
}
