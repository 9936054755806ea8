/*
 * Command with no payload that asks the cinema model to reselect the camera region nearest the
 * player.
 */
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.command.impl;

namespace Assets.Beldetra.IoC.Cinema.Commands
{
	public class PlayerSavePositionSetCommand : Command
	{
		[Inject]
		public ICinemaModel cinemaModel { get; set; }
		
		public override void Execute()
		{
			cinemaModel.SelectClosestCamera();
		}
	}
}
