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
		/// The cockpit: nine buttons, which take the shuffled actions in turn, the click they
		/// make, the fuel pods, cargo doors and warnings that react to the actions, and the end
		/// sequence with the cow outside the window.
		/// </summary>
		static List<Button> cockpit(GameObject scene)
		{
			GameObject audio = Level.Add("ButtonAudio", scene, typeof(AudioSource));
			audio.AddComponent<PlayRandomAudio>().audioSoure = audio.GetComponent<AudioSource>();
			audio.AddComponent<ButtonAudioId>();
			var buttons = new List<Button>();
			for (int i = 0; i < 9; i++)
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
	}
}
