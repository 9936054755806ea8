using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.Audio;
using Beldetra.Common;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager;
using Calratec.InputManager._View;
using NodeCanvas.DependencyGraph;
using NodeCanvas.Framework;
using RootMotion.FinalIK;
using UnityEngine;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The rover mini-game: in the ship, the player at the rover's remote control with the
		/// dialogues before, on and after the drive; the rover on its six wheels with its claw; where
		/// it lands, and the French camp ahead of it where Pierre picks it up; and the two on-screen
		/// sticks, throttle on the left and steering on the right.
		/// </summary>
		static void roverMiniGame()
		{
			level<RoverMiniGameBootstrap>("Rover-Mini-Game", bootstrap =>
			{
				// The story holds the states the rover waits on and ends with, so that the motor's use
				// comes in with the session and how the drive ended goes out with it.
				storyGraph(bootstrap);
				DependencyGraph story = bootstrap.GetComponentInChildren<DependencyGraphOwner>().behaviour;
				foreach (StoryStates state in new[] { StoryStates.UseMotorWithAled, StoryStates.StartRoverMinigame, StoryStates.SpotFrenchCamp, StoryStates.RoverBreakdown, StoryStates.RoverCrash, StoryStates.RoverStuck })
				{
					story.AddNode<DependencyNode>().State = state;
				}
				mainCamera(bootstrap, new Vector3(-40f, 2f, -4f), 15f);
				roverVehicle(bootstrap);
				roverDialogue<PreRoverCutscene>("PreRoverCutscene", bootstrap, Signals.GiveRoverControl, "Right, let's see if this thing drives.");
				roverDialogue<RoverMovedDialogue>("RoverMovedDialogue", bootstrap, Signals.EndRoverCutscene, "It works! Launch the probe!");
				roverDialogue<PostRoverDialogue>("PostRoverDialogue", bootstrap, Signals.EndRoverScene, "Well, that's the rover gone.");
				add("RoverStart", bootstrap, typeof(RoverStartPositionId));
				frenchCamp(bootstrap);

				// The scene's control layout: the game's, with the PC button that switches the rover to
				// its claw and back on the key of the left bumper.
				var layout = add("ControlLayout", bootstrap).AddComponent<ControlLayout>();
				layout.MappingSaveFile = new GameInputMapImpl().Layout;
				layout.MappingSaveFile.KeyboardMap.Add(new KeyboardInputMapping { gameInput = (int)ButtonGameInputs.PCSwitchRoverMode, keyboardButton = KeyCode.LeftControl });
			}, bootstrap =>
			{
				remoteControl(bootstrap, bootstrap.GetComponentInChildren<RoverMoveId>().transform);
				roverStick<RoverLeftVirtualStickView>("LeftStick", bootstrap, 250f);
				roverStick<RoverRightVirtualStickView>("RightStick", bootstrap, 1670f);
			});
		}

		/// <summary>
		/// The rover, in the ship's hold: its body, centre of mass, engine sounds, headlight and
		/// smoke; its six wheel colliders under the wheel setup and the wheels shown beside them; its
		/// claw with the arm's IK; and the claw's reference target and the rover's body reference.
		/// </summary>
		static void roverVehicle(GameObject parent)
		{
			GameObject rover = add("Rover", parent, typeof(Rigidbody), typeof(BoxCollider), typeof(RoverVehicleControllerId));
			rover.transform.position = new Vector3(-40f, 0f, 0f);
			rover.tag = "Player";
			rover.GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.3f, 1f);
			add("CenterOfMass", rover, typeof(RoverCenterOfMassId)).transform.localPosition = new Vector3(0f, -0.1f, 0f);
			GameObject wheels = add("Wheels", rover, typeof(RoverWheelSetupId));
			for (int i = 0; i < 6; i++)
			{
				var at = new Vector3(i % 2 == 0 ? -0.3f : 0.3f, 0f, 0.4f - 0.4f * (i / 2));
				add("Wheel" + i, wheels, typeof(WheelCollider), typeof(RoverWheelId)).transform.localPosition = at;
				add("DisplayWheel" + i, rover, typeof(RoverDisplayWheelId)).transform.localPosition = at;
			}

			var move = rover.AddComponent<RoverMoveId>();
			move.EngineSFX = add("Engine", rover, typeof(AudioSource)).GetComponent<AudioSource>();
			move.EngineSFX.clip = AudioClip.Create("RoverEngine", 44100, 1, 44100, false);
			move.EngineSFX.loop = true;
			move.ProbeLaunchSFX = add("ProbeLaunch", rover, typeof(AudioSource)).GetComponent<AudioSource>();
			move.ProbeLaunchSFX.clip = AudioClip.Create("ProbeLaunch", 4 * 44100, 1, 44100, false);
			move.BreakdownSFX = add("Breakdown", rover, typeof(AudioSource)).GetComponent<AudioSource>();
			move.BreakdownSFX.clip = AudioClip.Create("Breakdown", 2 * 44100, 1, 44100, false);
			move.SkiddingSFX = add("Skidding", rover, typeof(AudioSource)).GetComponent<AudioSource>();
			move.SkiddingSFX.clip = AudioClip.Create("Skidding", 44100, 1, 44100, false);
			GameObject wheelSound = add("WheelSound", rover, typeof(AudioSource));
			move.WheelSFX = wheelSound.AddComponent<PlayRandomAudio>();
			move.WheelSFX.audioSoure = wheelSound.GetComponent<AudioSource>();
			move.WheelSFX.audioClips.Add(AudioClip.Create("WheelTurn", 44100 / 2, 1, 44100, false));
			move.Headlights = new[] { add("Headlight", rover, typeof(Light)) };
			GameObject smoke = add("Smoke", rover, typeof(ParticleSystem));
			smoke.SetActive(false);
			move.SmokeParticles = new[] { smoke.GetComponent<ParticleSystem>() };

			GameObject claw = add("Claw", rover);
			claw.transform.localPosition = new Vector3(0f, 0.2f, 0.3f);
			GameObject hinge = add("BaseHinge", claw, typeof(RoverClawBaseHindgeId));
			GameObject arm = add("Arm", hinge, typeof(RoverClawIK), typeof(RoverClawIkSolverId));
			add("FinalHinge", arm, typeof(RoverClawFinalHindgeId)).transform.localPosition = new Vector3(0f, 0f, 0.3f);
			add("IkTarget", claw, typeof(RoverClawIkTargetId)).transform.localPosition = new Vector3(0f, 0f, 0.3f);
			add("IkRefTarget", claw, typeof(Rigidbody), typeof(RoverClawIkRefTargetId)).transform.localPosition = new Vector3(0f, 0f, 0.3f);
			claw.AddComponent<ClawController>();
			add("ColliderOffset", parent, typeof(RoverColliderOffsetId));
			add("BodyRef", parent, typeof(RoverBodyRefId));
		}

		/// <summary>
		/// The player at the rover's remote control, with the music of the scene, and the head that
		/// turns to follow the rover; and the face that says the lines. It comes after the bootstrap:
		/// its controller's own Start hides the view's, so it joins the context only as it wakes.
		/// </summary>
		static void remoteControl(GameObject parent, Transform rover)
		{
			GameObject english = add("English", parent, typeof(AudioSource));
			english.transform.position = new Vector3(-40f, 0f, -2f);
			Animator theAnimator = animator(english, "English", "UseRcInitialise", "UseRcInitialise -RC-> UseRc");
			var controller = english.AddComponent<CERoverController>();
			controller.Controller = theAnimator;
			controller.Music = AudioClip.Create("RoverMusic", 60 * 44100, 2, 44100, false);
			GameObject head = add("Head", english);
			head.transform.localPosition = new Vector3(0f, 1.6f, 0f);
			controller.HeadRotation = head.AddComponent<CEHeadRotation>();
			controller.HeadRotation._animator = theAnimator;
			controller.HeadRotation.RootTransform = english.transform;
			controller.HeadRotation.HeadTransform = head.transform;
			controller.HeadRotation.LookAtTransform = rover;
			face(english, Characters.CE, theAnimator, english.GetComponent<AudioSource>());
		}

		/// <summary>
		/// The French camp ahead of where the rover lands: the rover that drives into it is caught,
		/// and Pierre lifts it in his hand.
		/// </summary>
		static void frenchCamp(GameObject parent)
		{
			GameObject camp = add("FrenchCamp", parent, typeof(BoxCollider), typeof(EncounterPierre));
			camp.transform.position = new Vector3(0f, 0f, 30f);
			var area = camp.GetComponent<BoxCollider>();
			area.isTrigger = true;
			area.size = new Vector3(20f, 4f, 4f);
			GameObject pierre = add("Pierre", parent);
			pierre.transform.position = new Vector3(0f, 0f, 34f);
			var lift = pierre.AddComponent<RoverMinigamePierre>();
			lift._animator = animator(pierre, "Pierre", "Idle", "Idle -LiftRover-> LiftRover");
			lift.LeftHandParent = add("LeftHand", pierre).transform;
			lift._roverPosition = add("RoverPosition", pierre).transform;
			lift._roverPosition.localPosition = new Vector3(0f, 0f, -1f);
		}

		/// <summary>
		/// A dialogue of the rover scene: the player's lines, a second and a half each, then the
		/// signal it sends, and its end.
		/// </summary>
		static T roverDialogue<T>(string name, GameObject parent, Signals signal, params string[] lines) where T : DTOwner
		{
			var owner = add(name, parent).AddComponent<T>();
			owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			Node last = null;
			foreach (string line in lines)
			{
				var lipSync = ScriptableObject.CreateInstance<LipSyncSO>();
				lipSync.Character = Characters.CE;
				lipSync.Length = 1.5f;
				lipSync.Subtitles = new DialogDisplay();
				lipSync.Subtitles.Add(Language.English, line);
				var said = owner.behaviour.AddNode<StatementNode>();
				said.statement = new Statement { LipSync = lipSync };
				last = roverNext(owner.behaviour, last, said);
			}
			var sent = owner.behaviour.AddNode<SignalNode>();
			sent.Signal = signal;
			sent.WaitForCallback = false;
			roverNext(owner.behaviour, roverNext(owner.behaviour, last, sent), owner.behaviour.AddNode<FinishNode>());
			return owner;
		}

		static Node roverNext(DialogueTree tree, Node last, Node next)
		{
			if (last != null)
			{
				tree.ConnectNodes(last, next);
			}
			return next;
		}

		/// <summary>
		/// An on-screen stick of the rover, 300 pixels across, at the bottom of the screen.
		/// </summary>
		static void roverStick<T>(string name, GameObject parent, float x) where T : RoverVirtualStickView
		{
			GameObject stick = add(name, parent, typeof(RectTransform), typeof(CanvasGroup), typeof(T));
			stick.transform.position = new Vector3(x, 250f, 0f);
			((RectTransform)stick.transform).sizeDelta = new Vector2(300f, 300f);
		}
	}
}
