/*
 * Command that hands its injected collider to the cinema model's EnterZone, so that collider's
 * region becomes the active one.
 */
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Commands
{
	public class EnterCinemaZone : Command
	{
		[Inject]
		public ICinemaModel cinemaModel { get; set; }
		
		[Inject]
		public Collider collider { get; set; }
		
		public override void Execute()
		{
			cinemaModel.EnterZone(collider);
		}
	}
}
