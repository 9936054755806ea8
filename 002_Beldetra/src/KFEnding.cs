/*
 * Sends the assigned mover to Destination when the cutscene camera signal switches to EagleC. The
 * listener is added in a PostConstruct of order 2 and removed on destroy.
 */
using Assets.Beldetra.IoC.Cinema;
using strange.extensions.mediation.impl;
using UnityEngine;

public class KFEnding : View
{
	[Inject]
	public UseCustsceneCameraSignal CutsceneSignal { get; set; }

	public KFMover Mover;

	public Transform Destination;

	[PostConstruct(2)]
	public void OnConstructFireSFX()
	{
		CutsceneSignal.AddListener(WalktoPosition);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		CutsceneSignal.RemoveListener(WalktoPosition);
	}

	private void WalktoPosition(CutsceneCameras obj)
	{
		// Other camera values are ignored, and each EagleC cut sets the destination again.
		if (obj == CutsceneCameras.EagleC)
		{
			Mover.SetDestination(Destination);
		}
	}
}
