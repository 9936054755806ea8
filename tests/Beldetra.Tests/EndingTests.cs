using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The ending, played as the start builds it: the pointer turns the iPod's click wheel
	/// in the middle of the screen, a click at a time, a quarter turn from the last.
	/// </summary>
	public class EndingTests
	{
		static readonly Vector3[] wheel = { new Vector3(960f, 640f), new Vector3(1060f, 540f), new Vector3(960f, 440f), new Vector3(860f, 540f) };

		IpodPlaylist playlist;
		bool found;
		int at;

		/// <summary>
		/// Loads the Ending and waits until the iPod is out and playing.
		/// </summary>
		void start()
		{
			Game.Start("Ending");
			var signals = Level.Get<EndingSceneSignals>();
			bool started = false;
			signals.Start.AddListener(() => started = true);
			signals.AnthemFound.AddListener(() => found = true);
			Assert.True(Game.RunUntil(() => started, 300));
			playlist = Object.FindObjectOfType<IpodPlaylist>();
		}

		/// <summary>
		/// A click on the wheel a quarter turn on from the last, clockwise (forward) or back.
		/// </summary>
		void turn(bool clockwise = true)
		{
			at += clockwise ? 1 : 3;
			EngineHost.SetMousePosition(wheel[at % 4]);
			Game.Click();
		}

		bool anthemPlaying
		{
			get { return playlist._audioSource.clip == playlist.Tracks[playlist.NationalAntemTrackNumber].Clip; }
		}

		[Fact]
		public void TurningTheIpodToTheAnthemHoistsTheFlagAndEndsTheGameWithTheCreditsOnTheTitle()
		{
			start();
			for (int clicks = 0; !anthemPlaying; clicks++)
			{
				Assert.True(clicks < 20);
				turn();
				Game.Run(8);
			}
			Assert.True(Game.RunUntil(() => found, 120));

			GameObject credits = Resources.FindObjectsOfTypeAll<Credits>()[0].gameObject;
			Assert.True(Game.RunUntil(() => credits.activeSelf, 2400));
			Assert.True(Object.FindObjectOfType<FlagEnding>().GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("FlagHoistIdle"));
			Assert.Same(playlist.EndAudio, playlist._audioSource.clip);
			Assert.False(playlist.gameObject.activeInHierarchy);
			Assert.False(Object.FindObjectOfType<ABEnding>()._frogAnimator.gameObject.activeSelf);
			foreach (CharacterMover walker in Object.FindObjectsOfType<CharacterMover>())
			{
				Assert.True(walker.HasDestination, walker.name);
			}
			Assert.False(Game.RunUntil(() => Game.Scene != "Ending", 1000));
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 600));
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// Spun through at speed, the anthem's opening passes unheard, and past the cutoff it plays on
		/// without counting; turning back into the opening finds it.
		/// </summary>
		[Fact]
		public void TheAnthemCountsOnlyHeardAtNormalSpeedBeforeItsCutoff()
		{
			start();
			for (int clicks = 0; !(anthemPlaying && playlist._audioSource.time > 6f); clicks++)
			{
				Assert.True(clicks < 40);
				turn();
			}
			Game.Run(60);
			Assert.False(found);
			Assert.True(anthemPlaying);

			for (int clicks = 0; !found; clicks++)
			{
				Assert.True(clicks < 4);
				turn(false);
				Game.Run(30);
			}
		}
	}
}
