/*
 * Checks camera zones against the cinema model. A new game's intro runs until the start signal and
 * hides its object, leaving the player seated in the cockpit under that zone's camera and
 * real-time lights. Walking into the corridor switches the active camera, the lights and the audio
 * listener's parent. Zones are looked up by GameObject name.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Model;
using Beldetra.Demo;
using Beldetra.Refactored;
using Calratec;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.InsideLevel;

namespace Beldetra.Tests
{
	/// <summary>
	/// Camera zones and the intro's cutscene.
	/// </summary>
	public class CinemaTests
	{
		static ZoneView room(string name)
		{
			// GameObject.Find only sees active objects and gives null otherwise, so each zone's
			// GameObject must be active when it is looked up.
			return GameObject.Find(name).GetComponent<ZoneView>();
		}

		[Fact]
		public void ANewGamePlaysTheIntroThenSeatsThePlayerUnderTheCockpitsCamera()
		{
			Game.Start("InsideImperialise");
			Game.Run(2);
			GameObject intro = Object.FindObjectOfType<InitIntroSequence>().GameIntroObj;
			bool started = false;
			Level.Get<GameSignals>().StartGame.AddListener(() => started = true);
			Assert.True(intro.activeSelf);
			Assert.True(Level.Player.InIntro);

			// The intro may take up to 4000 frames to fire StartGame.
			Assert.True(Game.RunUntil(() => started, 4000));
			Assert.True(Game.RunUntil(() => !intro.activeSelf, 600));
			Assert.False(Level.Player.InIntro);
			Assert.Equal(PlayerState.Cockpit, State);
			// The animator's layer-0 state is matched by its full path.
			Assert.True(Level.Player.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Cockpit Sit.SittingIdle"));
			Assert.Same(room("Cockpit").cinemaZone.camera, Level.Get<ICinemaModel>().ActiveCamera);
			Assert.True(room("Cockpit").cinemaZone.complexLights.realTimeLighting.gameObject.activeSelf);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void WalkingFromTheCockpitIntoTheCorridorCutsToItsCameraLightsItAndMovesTheListener()
		{
			NewGame();
			LeaveSeat();
			ZoneView corridor = room("Corridor");

			WalkTo(new Vector2(960f, 540f));
			Assert.Same(corridor.cinemaZone.camera, Level.Get<ICinemaModel>().ActiveCamera);
			Assert.True(corridor.cinemaZone.complexLights.realTimeLighting.gameObject.activeSelf);
			// Leaving the cockpit must also switch off its real-time lights, so only one zone is
			// lit at a time.
			Assert.False(room("Cockpit").cinemaZone.complexLights.realTimeLighting.gameObject.activeSelf);
			// The listener is parented under the active camera, so sound follows the cut.
			Assert.Same(corridor.cinemaZone.camera.transform, Object.FindObjectOfType<CinemaView>().audioListener.transform.parent);
			Game.AssertNoExceptions();
		}
	}
}
