using System.Collections.Generic;
using System.Linq;
using Beldetra.Options;
using Calratec.Audio;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using EventToVictoryAudio;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Music and sound (job 32): the audio system the scene loader's context binds plays the music
	/// the views ask for on the two sources of its audio module; footsteps and the laugh track.
	/// </summary>
	public class AudioTests
	{
		static AudioClip clip(string name, float seconds)
		{
			return AudioClip.Create(name, (int)(seconds * 44100), 2, 44100, false);
		}

		[Fact]
		public void TheTitleMusicPlaysAndTheIntroClipCrossfadesInAsTheMenuGoesToTheIntroThenEnds()
		{
			Game.Start("TitleScreen");
			TitleMenu menu = TitleMenu.Find();
			AudioClip title = clip("Title", 60f), toIntro = clip("ToIntro", 2f);
			menu.View.GetComponentInChildren<MenuUp>().introMusic = new[] { title };
			var planets = menu.Planets.GetComponent<Planets>();
			planets.toIntroMusic = toIntro;
			var music = Game.Get<IAudioSystem>(menu.View);
			Game.Run(60);

			AudioSource[] sources = Object.FindObjectOfType<AudioModuleBootstrap>().GetComponents<AudioSource>();
			AudioSource titleSource = sources.Single(source => source.clip == title);
			Assert.Equal(title, music.GetCurrentlyPlaying());
			Assert.True(titleSource.isPlaying);
			Assert.Equal(1f, titleSource.volume);

			planets.StartToIntro();
			Game.Run(15);
			AudioSource introSource = sources.Single(source => source.clip == toIntro);
			Assert.Equal(toIntro, music.GetCurrentlyPlaying());
			Assert.True(titleSource.isPlaying && introSource.isPlaying);
			Assert.InRange(introSource.volume, 0.2f, 0.8f);
			Assert.Equal(1f, titleSource.volume + introSource.volume, 3);

			Game.Run(30);
			Assert.False(titleSource.isPlaying);
			Assert.Equal(1f, introSource.volume);
			Assert.True(Game.RunUntil(() => music.GetCurrentlyPlaying() == null, 60 * 2));
			Assert.False(introSource.isPlaying);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AStepSoundsTheFootOnceAWhileAndEachStepCountsTowardsTheFirstStep()
		{
			GameObject scene = InsideLevel.Start();
			AudioClip step = clip("Step", 0.3f);
			Level.Add<DefaultFootstepAudio>("DefaultFootsteps", scene).Clip = new[] { step };
			GameObject player = Level.Player.gameObject;
			var feet = new Dictionary<FootType, AudioSource>();
			foreach (FootType side in new[] { FootType.Left, FootType.Right })
			{
				GameObject foot = Level.Add(side + "Foot", player, typeof(AudioSource));
				foot.AddComponent<FootstepRaycaster>().Foot = side;
				feet[side] = foot.GetComponent<AudioSource>();
			}
			var footsteps = player.AddComponent<PlayerFootsteps>();
			int steps = 0;
			Level.Get<Beldetra.Refactored.PlayerSignals>().Footstep.AddListener(() => steps++);
			Game.Run(2);

			footsteps.Footstep(0);
			footsteps.Footstep(0);
			Assert.True(feet[FootType.Left].isPlaying);
			Assert.Equal(step, feet[FootType.Left].clip);
			Assert.False(feet[FootType.Right].isPlaying);
			footsteps.Footstep(1);
			Assert.True(feet[FootType.Right].isPlaying);
			Assert.Equal(2, steps);

			footsteps.Footstep(1);
			Assert.Equal(2, steps);
			Game.Run(70);
			footsteps.Footstep(1);
			Assert.Equal(3, steps);
			Assert.Equal(Enumerable.Repeat(new KeyValuePair<string, double>("ACHIEVEMENT_ID_FIRST_STEP", 100), 3), EngineHost.ReportedAchievementProgress);
			Game.AssertNoExceptions();
		}

		[Theory]
		[InlineData(LanguageOptions.Voice.American, true)]
		[InlineData(LanguageOptions.Voice.English, false)]
		public void ALaughTrackNodeWaitsForTheLaughOnlyInTheAmericanVoiceAndASkipEndsIt(LanguageOptions.Voice voice, bool laughs)
		{
			GameObject scene = InsideLevel.Start();
			Level.Get<OptionsSaveFile>().languageOptions.voice = voice;
			var view = Level.Add<LaughTrackView>("Laughs", scene, laughs =>
			{
				laughs._audioSource = laughs.GetComponent<AudioSource>();
				laughs.LaughterClips.Add(clip("Laugh", 2f));
			}, typeof(AudioSource));
			DTOwner owner = Dialogues.Owner(scene);
			Dialogues.Node<FinishNode>(owner.behaviour, Dialogues.Node<LaughTrackNode>(owner.behaviour, null));
			Game.Run(2);

			owner.Play();
			Game.Run(60);
			Assert.Equal(laughs, view._audioSource.isPlaying);
			Assert.Equal(laughs, owner.isRunning);

			Level.Get<DialogSignals>().SkipDialog.Dispatch();
			Assert.False(view._audioSource.isPlaying);
			Assert.False(owner.isRunning);
			Game.AssertNoExceptions();
		}
	}
}
