using Beldetra.Refactored;
using Calratec.InputManager;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Walking the ship (job 14), the interaction wheel on its items (job 15) and examining one up
	/// close (job 16).
	/// </summary>
	public class ExploreTests
	{
		// The pointer's raycaster finds what is under it with physics, which the stand-in doesn't
		// simulate: the view hit gets the press and release as the raycaster passes them.
		static void click(Calratec.InputManager._View.ClickableView view, Vector3 position, int clicks = 1)
		{
			var args = new PointerEventArgs(position) { MouseButton = MouseButton.Left, ClickNumber = clicks };
			view.MouseDown(args);
			view.MouseUp(args);
		}

		[Fact]
		public void AClickOnTheGroundSendsThePlayerThere()
		{
			GameObject scene = Inside.Play();
			var ground = Inside.Add<GroundAndWallClickableView>(scene, "Ground", typeof(BoxCollider));
			Game.Run(1);

			click(ground, new Vector3(3f, 0f, 4f));
			Game.Run(2);

			Assert.Equal(new Vector3(3f, 0f, 4f), Inside.Player.NavAgent.destination);
			Assert.Equal(PlayerState.AutoMove, Inside.Get<PlayerSignals>().GetState());
			Game.AssertNoExceptions();
		}
	}
}
