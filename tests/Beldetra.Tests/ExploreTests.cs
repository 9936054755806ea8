/*
 * Plays the ship after a new game: the player leaves the seat, walks to a floor click and walks by
 * the on-screen stick. The player then uses each wedge of the wheel on Aled's mug, checked by
 * subtitle and inventory.
 */
using Beldetra.InteractionWheel;
using Beldetra.Refactored;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.InsideLevel;

namespace Beldetra.Tests
{
	/// <summary>
	/// Walking the ship and the interaction wheel on its items.
	/// </summary>
	public class ExploreTests
	{
		[Fact]
		public void AfterTheIntroThePlayerLeavesTheSeatByItsArrowWalksWhereClickedAndWhereTheStickPoints()
		{
			NewGame();
			Assert.Equal(PlayerState.Cockpit, State);
			LeaveSeat();
			// The walk should end where the click at (1400, 700) meets the floor plane y = 0,
			// within 0.2 units.
			Ray ray = UnityEngine.Camera.main.ScreenPointToRay(new Vector3(1400f, 700f, 0f));
			float distance;
			Assert.True(new Plane(Vector3.up, Vector3.zero).Raycast(ray, out distance));

			WalkTo(new Vector2(1400f, 700f));
			Assert.True(Vector3.Distance(ray.GetPoint(distance), Level.Player.transform.position) < 0.2f);

			// The stick at the bottom left, held and pushed right: the player's animator is given
			// the pace, which its clips' root motion walks.
			Animator animator = Level.Player.TheAnimator;
			// The stick is pressed at (200, 200) and dragged 100 pixels right while held, with two
			// frames between each step.
			EngineHost.SetMousePosition(new Vector3(200f, 200f, 0f));
			Game.Run(2);
			EngineHost.SetMouseButton(0, true);
			Game.Run(2);
			EngineHost.SetMousePosition(new Vector3(300f, 200f, 0f));
			Assert.True(Game.RunUntil(() => animator.GetFloat("Speed") > 0.5f, 60));
			EngineHost.SetMouseButton(0, false);
			// Letting go brings the pace back to zero.
			Assert.True(Game.RunUntil(() => animator.GetFloat("Speed") == 0f, 120));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheWheelOnTheMugLooksAtItTalksToItUsesNothingOnItAndTakesIt()
		{
			NewGame();
			// The mug is found before the walk so that the last step can check it is in the
			// inventory.
			var mug = (GrabbableItem)Object.FindObjectOfType<AledMugItemId>().Item;
			LeaveSeat();
			WalkTo(MugSpot);

			Wheel(Mug, Look);
			Assert.True(Game.RunUntil(() => Subtitle == "Nothing special.", 60));
			Assert.Equal(1, Level.Get<IExaminedItems>().ItemsExamined.Count);
			Wheel(Mug, Talk);
			Assert.True(Game.RunUntil(() => Subtitle == "It isn't much of a talker.", 60));
			Wheel(Mug, Use);
			Assert.True(Game.RunUntil(() => Subtitle == "I've nothing to use on it.", 60));
			Wheel(Mug, Interact);
			Assert.True(Game.RunUntil(() => Level.Get<Beldetra.Inventory.InventorySlotManager>().HasItem(mug), 200));
			Game.AssertNoExceptions();
		}
	}
}
