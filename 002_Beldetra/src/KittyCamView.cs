/*
 * Empty CameraView subclass that KittyCamMediator receives as its injected view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.impl;
using Assets.Beldetra.IoC.Cinema._View;

public class KittyCamView : CameraView
{
	
}
