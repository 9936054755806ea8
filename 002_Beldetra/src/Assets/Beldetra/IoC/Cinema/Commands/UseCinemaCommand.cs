/*
 * Command that returns the cinema model from a cutscene camera to its region-driven camera.
 */
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.command.impl;

namespace Assets.Beldetra.IoC.Cinema.Commands
{
	public class UseCinemaCommand : Command
	{
		[Inject]
		public ICinemaModel cinemaModel { get; set; }
		
		public override void Execute()
		{
			cinemaModel.EnableCinemaCamera();
		}
	}
}
