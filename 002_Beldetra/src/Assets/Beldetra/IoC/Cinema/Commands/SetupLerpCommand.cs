/*
 * Command that stores the injected camera as the model's lerp source; the shown model also flags
 * the next cut to lerp when this is set.
 */
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Commands
{
	public class SetupLerpCommand : Command
	{
		[Inject]
		public ICinemaModel cinemaModel { get; set; }
		
		[Inject]
		public Camera LerpSource { get; set; }
		
		public override void Execute()
		{
			cinemaModel.LerpFromCamera = LerpSource;
		}
	}
}
