/*
 * Command that adds an injected zone to the cinema model, which indexes each of the zone's regions
 * and tests how near it is to the player.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.command.impl;

namespace Assets.Beldetra.IoC.Cinema.Commands
{
	public class RegisterCinemaZone : Command
	{
		[Inject]
		public ICinemaModel cinemaModel { get; set; }
		
		[Inject]
		public CinemaZone cinemaZone { get; set; }
		
		public override void Execute()
		{
			cinemaModel.RegisterZone(cinemaZone);
		}
	}
}
