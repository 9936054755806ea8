using Beldetra.InteractionWheel;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// A level played with the pointer at the screen positions the README gives: a walk to a spot
	/// of the floor, and the interaction wheel opened on the button over the item in reach and its
	/// wedge picked (up Interact, right Talk, left Use).
	/// </summary>
	public static class Pointer
	{
		public static readonly Vector2 Interact = Vector2.up;
		public static readonly Vector2 Talk = Vector2.right;
		public static readonly Vector2 Use = Vector2.left;

		public static PlayerState State
		{
			get { return Level.Get<PlayerSignals>().GetState(); }
		}

		public static void WalkTo(float x, float y)
		{
			Menus.ClickAt(x, y);
			Assert.True(Game.RunUntil(() => State == PlayerState.AutoMove, 10));
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 900));
		}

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
	/// The planet's surface with Aled (job 25), loaded by itself as for the landing's first steps,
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
			Pointer.WalkTo(924f, 612f);
			Pointer.Wheel(960f, 598f, Pointer.Talk);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.LandOnPlanet), 600));
			Assert.True(Game.RunUntil(() => Pointer.State == PlayerState.Normal, 120));
			Pointer.WalkTo(1050f, 740f);
			Pointer.Wheel(994f, 756f, Pointer.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.LookBinoculars), 1200));
			Pointer.WalkTo(1392f, 593f);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.EncounterFrench) && Pointer.State == PlayerState.Normal, 900));
		}

		[Fact]
		public void AledWalksToTheRegionThePlayerWalksInto()
		{
			Game.Start("OutsideImperialise");
			Game.Run(120);
			Transform aled = Object.FindObjectOfType<AledMoverId>().transform;
			Assert.Equal(new Vector3(85f, 7.068f, 29f), aled.position);

			Pointer.WalkTo(599f, 625f);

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

		[Fact]
		public void TheMetalDetectorPickedUpBeepsForNoMetalInTheCrate()
		{
			Game.Start("OutsideImperialise");
			Game.Run(120);
			Pointer.WalkTo(867f, 495f);
			Pointer.Wheel(813f, 436f, Pointer.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.FindMetalDetector) && Pointer.State == PlayerState.Normal, 300));
			Game.Run(120);
			Menus.ClickAt(1800f, 100f);
			Game.Run(150);
			Menus.ClickAt(1800f, 250f);
			Game.Run(100);
			Menus.ClickAt(1550f, 290f);
			Game.Run(150);
			Pointer.WalkTo(1050f, 740f);

			Pointer.Wheel(994f, 756f, Pointer.Use);

			var beep = Object.FindObjectOfType<MetalDetectorSFX>();
			Assert.True(Game.RunUntil(() => beep.GetComponent<AudioSource>().isPlaying, 300));
			Assert.Same(beep.NoMetal, beep.GetComponent<AudioSource>().clip);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheFlagpoleTakesTheIpodOutForTheAnthemAndTheGameToItsEnding()
		{
			Game.Start("OutsideImperialise");
			Game.Run(120);
			Pointer.WalkTo(649f, 495f);

			Pointer.Wheel(617f, 436f, Pointer.Interact);

			Assert.True(Game.RunUntilLoaded("Ending", 900));
		}
	}
}
