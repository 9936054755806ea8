/*
 * Checks the audio from boot on, by stepping frames through Game and reading Unity AudioSource
 * state directly. The theme started in the Initialise scene must keep playing, at full volume and
 * without restarting, through the intro into the title screen. Step events must sound each foot's
 * own source and report achievement progress.
 */
using System.Collections.Generic;
using System.Linq;
using Calratec.Audio;
using EventToVictoryAudio;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Music and sound: the theme the audio system plays from the logos on, and the
	/// player's footsteps.
	/// </summary>
	public class AudioTests
	{
		[Fact]
		public void TheThemePlaysFromTheLogosThroughTheIntroIntoTheTitleWithoutStartingAgain()
		{
			Game.Reset();
			Game.Load("Initialise");
			Game.Run(60);
			// Single throws unless exactly one AudioSource on the bootstrap is playing, so this
			// line also asserts that only the theme is sounding.
			AudioSource theme = Object.FindObjectOfType<AudioModuleBootstrap>().GetComponents<AudioSource>().Single(source => source.isPlaying);
			Assert.Equal("Theme", theme.clip.name);
			// The bound later in the test treats 60 frames as one second, so after 60 frames a
			// clip time between 0.5 and 1 means the theme began within the first half second.
			Assert.InRange(theme.time, 0.5f, 1f);

			Game.Run(120);
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 600));
			Game.Run(200);

			Assert.Equal("Theme", Game.Get<IAudioSystem>().GetCurrentlyPlaying().name);
			Assert.True(theme.isPlaying);
			Assert.Equal(1f, theme.volume);
			// Time.frameCount / 60f is the running time at 60 frames a second. The clip may lag it
			// by up to a second and lead it by 0.1, so a restart at the title would leave the time
			// far below the range. For example, at frame 400 the time must lie between about 5.67
			// and 6.77.
			Assert.InRange(theme.time, Time.frameCount / 60f - 1f, Time.frameCount / 60f + 0.1f);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheWalksStepEventsSoundTheFeetInTurnOnceAWhileAndCountTowardsTheFirstStep()
		{
			Game.Start("InsideImperialise");
			Game.Run(5);
			var footsteps = Object.FindObjectOfType<PlayerFootsteps>();
			// Each foot's AudioSource is keyed by its Foot value; ToDictionary throws if two
			// raycasters share a foot.
			var feet = footsteps.GetComponentsInChildren<FootstepRaycaster>().ToDictionary(foot => foot.Foot, foot => foot.GetComponent<AudioSource>());

			footsteps.Footstep(0);
			footsteps.Footstep(0);
			Assert.True(feet[FootType.Left].isPlaying);
			Assert.Equal("Step", feet[FootType.Left].clip.name);
			Assert.False(feet[FootType.Right].isPlaying);
			footsteps.Footstep(1);
			Assert.True(feet[FootType.Right].isPlaying);
			footsteps.Footstep(1);
			Game.Run(70);
			footsteps.Footstep(1);

			// The test expects only three of the five Footstep calls to report progress, each at
			// 100, and in this order.
			Assert.Equal(Enumerable.Repeat(new KeyValuePair<string, double>("ACHIEVEMENT_ID_FIRST_STEP", 100), 3), EngineHost.ReportedAchievementProgress);
			Game.AssertNoExceptions();
		}
	}
}
