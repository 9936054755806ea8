/*
 * Command that hands its injected collider to the cinema model's ExitZone, letting the model fall
 * back to another touched region.
 */
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Commands
{
	public class ExitCinemaZone : Command
	{
		[Inject]
		public ICinemaModel cinemaModel { get; set; }
		
		[Inject]
		public Collider collider { get; set; }
		
		public override void Execute()
		{
			cinemaModel.ExitZone(collider);
		}
	}
}
