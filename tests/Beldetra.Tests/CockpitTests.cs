using System.Collections.Generic;
using System.Linq;
using Assets.Beldetra.IoC.Audio;
using Assets.Beldetra.IoC.CockpitSim;
using Assets.Beldetra.IoC.CockpitSim._View;
using Assets.Beldetra.IoC.CockpitSim.Cinema;
using Assets.Beldetra.IoC.CockpitSim.Model;
using Beldetra.Story;
using Calratec;
using Calratec.DialogueTrees;
using UnityEngine;
using Xunit;
using Debris = Beldetra.CockpitSimulator.Debris;

namespace Beldetra.Tests
{
	/// <summary>
	/// The cockpit simulator (job 23). The pilot's hands find the control under the cursor by a
	/// raycast, which the stand-in's physics never hits, so the tests press the controls as the
	/// hand does when it reaches one (InteractDown).
	/// </summary>
	public class CockpitTests
	{
		/// <summary>
		/// The cockpit: nine buttons (or as many as asked), which take the shuffled actions in turn, the click they
		/// make, the fuel pods, cargo doors and warnings that react to the actions, and the end
		/// sequence with the cow outside the window.
		/// </summary>
		static List<Button> cockpit(GameObject scene, int buttonCount = 9)
		{
			GameObject audio = Level.Add("ButtonAudio", scene, typeof(AudioSource));
			audio.AddComponent<PlayRandomAudio>().audioSoure = audio.GetComponent<AudioSource>();
			audio.AddComponent<ButtonAudioId>();
			var buttons = new List<Button>();
			for (int i = 0; i < buttonCount; i++)
			{
				GameObject button = Level.Add("Button" + i, scene);
				Level.Add("Light", button);
				buttons.Add(button.AddComponent<Button>());
				buttons[i].light = button.transform.GetChild(0).gameObject;
			}
			Transform window = Level.Add("Window", scene).transform;
			var fuel = Level.Add("EjectFuel", scene).AddComponent<EjectFuel>();
			fuel.fuelPods = Level.Add("FuelPods", scene, typeof(Rigidbody)).AddComponent<Debris>();
			fuel.fuelPods.destination = window;
			fuel.window = window;
			fuel.hands = Level.Add("Hands", scene).transform;
			Level.Add("OpenCargoDoors", scene, typeof(OpenCargoDoors));
			Level.Add("PlayWarning", scene, typeof(PlayWarning));

			GameObject cow = Level.Add("Cow", scene, typeof(Animator));
			var end = Level.Add("EndSequence", scene).AddComponent<EndSequence>();
			end.cow = cow;
			end.cowAnimator = cow.GetComponent<Animator>();
			end.cowAnimClip = new AnimationClip();
			end.cowPos = cow.transform;
			end.window = window;
			end.aled = Level.Add("Aled", scene).transform;
			end.daisy = new Announcement();
			end.holyCow = Level.Dialogue<DTOwner>("HolyCow", scene);
			end.target = Level.Add("CameraTarget", scene).AddComponent<CameraTarget>();
			end.target.aled = end.aled;
			end.target.speed = 1f;
			end.startDelay = 1f;
			end.aledHolyCowDelay = 2f;
			end.lookAtAledDelay = 0.5f;
			end.lookBackAtWindowDelay = 1f;
			return buttons;
		}

		[Fact]
		public void TheLastActionEndsTheFlightWithTheMeltdownAndTheCowBringsTheShipBackInside()
		{
			List<Button> buttons = null;
			Level.Start("CockpitSim", scene =>
			{
				Level.Story(StoryStates.CockpitMinigame);
				buttons = cockpit(scene);
			});
			Game.Run(2);
			var model = Level.Get<ICockpitSimModel>();
			var announced = new List<Announcement>();
			Level.Get<PlayAnnouncement>().AddListener(announced.Add);

			foreach (Button button in buttons.Take(8))
			{
				button.InteractDown();
				Game.Run(1);
			}
			Assert.False(model.HasEnded);
			Assert.Equal(4f, model.Threat);
			Assert.Equal(SystemStatus.Warning, model.Status);

			buttons[8].InteractDown();
			Assert.True(model.HasEnded);
			Assert.True(Game.Get<ISceneLoader>().LoadInProgress());
			Game.Run(4 * 60);
			Assert.Equal("CockpitSim", Game.Scene);
			Assert.Contains(Object.FindObjectOfType<EndSequence>().daisy, announced);
			Assert.True(Game.RunUntil(() => Game.Scene == "InsideImperialise", 60));
			Assert.Contains(StoryStates.CockpitMinigame, Level.Get<GameSession>().TheFile.TheStoryProgress.CompleteNodes);
			Game.AssertNoExceptions();
		}

		[Theory]
		[InlineData(new[] { 2f }, 2f, SystemStatus.Normal)]
		[InlineData(new[] { 1f, 1.5f }, 2.5f, SystemStatus.Warning)]
		[InlineData(new[] { 4.5f }, 4.5f, SystemStatus.Critical)]
		[InlineData(new[] { 5f, -10f }, 0f, SystemStatus.Critical)]
		[InlineData(new[] { 3f, -2f }, 1f, SystemStatus.Warning)]
		[InlineData(new[] { -1f, 1f }, 1f, SystemStatus.Normal)]
		public void ThreatIsFlooredAtNoneTheStatusOnlyRisesPastTwoAndFourAndTheEndWarnsOfAMeltdownPastNormal(float[] changes, float threat, SystemStatus status)
		{
			Level.Start("CockpitSim", scene => cockpit(scene));
			Game.Run(2);
			var model = Level.Get<ICockpitSimModel>();
			var announced = new List<Announcement>();
			Level.Get<PlayAnnouncement>().AddListener(announced.Add);

			foreach (float change in changes)
			{
				Level.Get<ChangeThreat>().Dispatch(change);
			}
			Assert.Equal(threat, model.Threat, 3);
			Assert.Equal(status, model.Status);

			Level.Get<StartEndSequence>().Dispatch();
			Game.Run(2 * 60);
			Assert.Equal(status != SystemStatus.Normal, announced.Contains(Object.FindObjectOfType<EndSequence>().daisy));
		}

		[Fact]
		public void EachReactionRaisesTheThreatOnceAndTheNinthControlPressedEndsTheFlightOnce()
		{
			List<Button> buttons = null;
			Level.Start("CockpitSim", scene => buttons = cockpit(scene, 10));
			Game.Run(2);
			var model = Level.Get<ICockpitSimModel>();
			int ends = 0;
			Level.Get<StartEndSequence>().AddListener(() => ends++);

			for (int press = 0; press < 3; press++)
			{
				foreach (Button button in buttons.Take(8))
				{
					button.InteractDown();
				}
			}
			Assert.Equal(4f, model.Threat);
			Assert.Equal(0, ends);

			buttons[8].InteractDown();
			Assert.Equal(1, ends);
			Assert.True(model.HasEnded);
			buttons[9].InteractDown();
			buttons[8].InteractDown();
			buttons[8].InteractDown();
			Assert.Equal(1, ends);
		}
	}
}
