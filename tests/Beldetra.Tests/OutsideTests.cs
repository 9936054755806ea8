using Beldetra.InteractionWheel;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The interaction wheel opened on the button over the item in reach and a wedge picked, not
	/// waiting for the wheel to close: a pick can leave it on the next item's button.
	/// </summary>
	public static class Pointer
	{
		public static void Wheel(float x, float y, Vector2 wedge)
		{
			Animator wheel = Object.FindObjectOfType<InteractionWheelId>().TheAnimator;
			Assert.True(Game.RunUntil(() => EngineHost.AnimatorState(wheel) == "Base Layer.button-idle", 120));
			Menus.ClickAt(x, y);
			Assert.True(Game.RunUntil(() => EngineHost.AnimatorState(wheel) == "Base Layer.iWheel-On.iWheel-Idle.idle-select", 120));
			Menus.ClickAt(x + 150f * wedge.x, y + 150f * wedge.y);
		}
	}

	/// <summary>
	/// The planet's surface with Aled, loaded by itself as for the landing's first steps,
	/// played with the pointer.
	/// </summary>
	public class OutsideTests
	{
		public static IStoryManager Story
		{
			get { return Level.Get<IStoryManager>(); }
		}

		/// <summary>
		/// The surface until the French are met: Aled's first line marks the landing, the crate
		/// opened gives the binoculars that find the French camp, and the camp's edge meets them.
		/// </summary>
		public static void MeetTheFrench()
		{
			Game.Start("OutsideImperialise");
			Game.Run(120);
			InsideLevel.WalkTo(new Vector2(924f, 612f));
			Pointer.Wheel(960f, 598f, InsideLevel.Talk);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.LandOnPlanet), 600));
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Normal, 120));
			InsideLevel.WalkTo(new Vector2(1050f, 740f));
			Pointer.Wheel(994f, 756f, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.LookBinoculars), 1200));
			InsideLevel.WalkTo(new Vector2(1392f, 593f));
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.EncounterFrench) && InsideLevel.State == PlayerState.Normal, 900));
		}

		[Fact]
		public void AledWalksToTheRegionThePlayerWalksInto()
		{
			Game.Start("OutsideImperialise");
			Game.Run(120);
			Transform aled = Object.FindObjectOfType<AledMoverId>().transform;
			Assert.Equal(new Vector3(85f, 7.068f, 29f), aled.position);

			InsideLevel.WalkTo(new Vector2(599f, 625f));

			Assert.True(Game.RunUntil(() => Vector3.Distance(aled.position, new Vector3(75f, 7.068f, 31f)) < 0.1f, 900));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AfterTheLandingTheCrateGivesAledTheBinocularsThatFindTheFrenchWhoMeetThePlayerAtTheirCamp()
		{
			MeetTheFrench();

			var binoculars = Level.Get<BinocularItem>();
			Assert.Equal((int)BinocularItemId.SpecialStates.Removed, binoculars.SpecialState);
			Assert.True(Object.FindObjectOfType<OutsideLadderId>().gameObject.activeSelf);
			Assert.True(Level.Get<AledStateController>().IsAiControlled());
			Assert.Equal((int)AntoineItemId.SpecialStates.Recline, Object.FindObjectOfType<AntoineItemId>().GenericItem.SpecialState);
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The metal detector dug out of the landed ship's cat litter and carried out onto the
		/// surface.
		/// </summary>
		[Fact]
		public void TheMetalDetectorFromTheShipsCatLitterCarriedOutBeepsForNoMetalInTheCrate()
		{
			FirstRencontreTests.LandedShip();
			FirstRencontreTests.DigUpTheMetalDetector();
			FirstRencontreTests.OutOfTheAirlock();
			InsideLevel.Equip();
			InsideLevel.WalkTo(new Vector2(1050f, 740f));

			Pointer.Wheel(994f, 756f, InsideLevel.Use);

			var beep = Object.FindObjectOfType<MetalDetectorSFX>();
			Assert.True(Game.RunUntil(() => beep.GetComponent<AudioSource>().isPlaying, 300));
			Assert.Same(beep.NoMetal, beep.GetComponent<AudioSource>().clip);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheFrenchFlagpoleRefusesTheAnthemWhileTheirFlagFlies()
		{
			Game.Start("OutsideImperialise");
			Game.Run(120);
			InsideLevel.WalkTo(new Vector2(1459f, 555f));

			Pointer.Wheel(1502f, 555f, InsideLevel.Interact);

			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "Not while their flag's still flying.", 300));
			Game.Run(200);
			Assert.Equal("OutsideImperialise", Game.Scene);
			Game.AssertNoExceptions();
		}
	}
}
