/*
 * Command that makes the cinema model show the injected camera in place of region-driven cameras.
 */
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Commands
{
	public class UseCinematicCameraCommand : Command
	{
		[Inject]
		public ICinemaModel cinemaModel { get; set; }
		
		[Inject]
		public Camera cinematicCamera { get; set; }
		
		public override void Execute()
		{
			cinemaModel.EnableNonCinemaCamera(cinematicCamera);
		}
	}
}
