/*
 * Moves the assigned mover to Destination when the cutscene camera signal selects EagleC. It
 * subscribes in a PostConstruct of order 2 and unsubscribes on destroy.
 */
using Assets.Beldetra.IoC.Cinema;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SJEnding : View
{
	[Inject]
	public UseCustsceneCameraSignal CutsceneSignal { get; set; }

	public SJMover Mover;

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
		// Any other camera is ignored; repeated EagleC cuts set the destination again.
		if (obj == CutsceneCameras.EagleC)
		{
			Mover.SetDestination(Destination);
		}
	}
}
