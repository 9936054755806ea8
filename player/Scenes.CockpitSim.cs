// The cockpit simulator: the pilot with a hand on each side, and in front of each hand the plane the
// pointer moves its cursor over; behind the planes the console's buttons, the throttle and the nodding
// dog, where the cursor's ray finds them; what the buttons set off (the fuel pods, the oxygen vent and
// its monitor, the cargo doors, the warnings, the cabin's pressure, the steam vent and the lights) and
// the ship's voice that announces it; Aled's mumbling; the camera rig
// with its shake and g-force; the intro that hands over control; and the end sequence with the cow
// outside the window, which goes back to the ship.
using Assets.Beldetra.IoC.Audio;
using Assets.Beldetra.IoC.CockpitSim;
using Assets.Beldetra.IoC.CockpitSim.Cinema;
using Assets.Beldetra.IoC.CockpitSim.Context;
using Assets.Beldetra.IoC.CockpitSim._View;
using Beldetra.Story;
using Calratec.DialogueTrees;
using HighlightingSystem;
using NodeCanvas.DependencyGraph;
using RootMotion.FinalIK;
using UnityEngine;
using CockpitIKControler = Beldetra.CockpitSimulator.CockpitIKControler;
using Debris = Beldetra.CockpitSimulator.Debris;

namespace Player
{
	public static partial class Scenes
	{
		static void cockpitSim()
		{
			level<CockpitSimBootstrap>("CockpitSim", bootstrap =>
			{
				storyGraph(bootstrap);
				bootstrap.GetComponentInChildren<DependencyGraphOwner>().behaviour.AddNode<DependencyNode>().State = StoryStates.CockpitMinigame;

				// The camera looks straight ahead from the origin, its rig shaking and leaning
				// back with the g-force.
				GameObject shake = add("CameraShake", bootstrap, typeof(AudioSource));
				var cameraShake = shake.AddComponent<CockpitSimCameraShake>();
				cameraShake.ShakeStrength = new Vector3(0.001f, 0.001f, 0f);
				cameraShake.shakeingAudio = shake.GetComponent<AudioSource>();
				cameraShake.shudder = add("Shudder", shake, typeof(AudioSource)).GetComponent<AudioSource>();
				cameraShake.KeepItSteady = dialogue<DTOwner>("KeepItSteady", shake);
				var gForce = add("GForce", shake).AddComponent<CamGForce>();
				gForce.speed = 0.5f;
				mainCamera(gForce.gameObject, Vector3.zero, 0f);

				GameObject aled = add("Aled", bootstrap);
				aled.transform.position = new Vector3(1.2f, 0.2f, 1f);
				Transform window = add("Window", bootstrap).transform;
				window.position = new Vector3(0f, 1.5f, 4f);
				Transform hands = add("Hands", bootstrap).transform;
				hands.position = new Vector3(0f, -0.5f, 2f);
				var target = add("CameraTarget", bootstrap).AddComponent<CameraTarget>();
				target.transform.position = hands.position;
				target.speed = 1f;
				target.aled = aled.transform;
				target.MaxMovement = new Vector3(2f, 2f, 2f);

				GameObject victoria = add("Victoria", bootstrap, typeof(AudioSource));
				victoria.AddComponent<Victoria>().audioSource = victoria.GetComponent<AudioSource>();

				// The pilot, with the elbows the hands turn from.
				GameObject pilot = add("Pilot", bootstrap, typeof(FullBodyBipedIK));
				pilot.transform.position = new Vector3(0f, -1.5f, 0.5f);
				animator(pilot, "CockpitPilot", "Base Layer.Sitting");
				add("LeftLowerArm", pilot).transform.position = new Vector3(-0.5f, -1.2f, 1f);
				add("RightLowerArm", pilot).transform.position = new Vector3(0.5f, -1.2f, 1f);
				var ik = pilot.AddComponent<CockpitIKControler>();
				HandView left = hand("LeftHand", bootstrap, Hand.Left, ik, new Vector3(-0.6f, -0.9f, 1.6f));
				HandView right = hand("RightHand", bootstrap, Hand.Right, ik, new Vector3(0.6f, -0.9f, 1.6f));
				left.OtherHand = right;
				right.OtherHand = left;

				// Aled mumbles now and then while the player has control, and says no when
				// something goes wrong.
				var mumble = aled.AddComponent<Mumble>();
				mumble.leftHand = left;
				mumble.rightHand = right;
				mumble.mumbleIdle = mumbling("MumbleIdle", aled, "Mumble");
				mumble.mumbleNo = mumbling("MumbleNo", aled, "No");
				mumble.minTime = 3f;
				mumble.maxTime = 6f;
				ik.leftHandObj = left.transform;
				ik.rightHandObj = right.transform;
				handPlane("LeftHandPlane", bootstrap, left, new Vector3(-1f, 0f, 2.01f));
				handPlane("RightHandPlane", bootstrap, right, new Vector3(1f, 0f, 2.01f));

				// The console: six buttons on the left, three on the right above the throttle and
				// the nodding dog; each button clicks when pressed.
				GameObject clicks = add("ButtonAudio", bootstrap, typeof(AudioSource), typeof(ButtonAudioId));
				var click = clicks.AddComponent<PlayRandomAudio>();
				click.audioSoure = clicks.GetComponent<AudioSource>();
				click.audioClips.Add(clip("Click", 0.2f));
				float[] columns = { -1.5f, -1f, -0.5f, 0.5f, 1f, 1.5f, -1.5f, -1f, -0.5f };
				for (int i = 0; i < columns.Length; i++)
				{
					var button = control<Button>("Button" + i, bootstrap, new Vector3(columns[i], i < 6 ? 0.5f : 0f, 2.2f));
					button.light = add("Light" + i, button.gameObject);
				}

				Debris fuelPods = add("FuelPods", bootstrap, typeof(Rigidbody)).AddComponent<Debris>();
				fuelPods.transform.position = new Vector3(0f, 1f, 3f);
				fuelPods.destination = window;

				var throttle = control<Throttle>("Throttle", bootstrap, new Vector3(0.75f, -0.5f, 2.2f));
				throttle.isHoldable = true;
				throttle.pivot = throttle.transform;
				throttle.ReleasePosition = add("ReleasePosition", throttle.gameObject).transform;
				throttle.TooFast = dialogue<DTOwner>("TooFast", throttle.gameObject);
				throttle.KeepItSteady = cameraShake.KeepItSteady;
				throttle.gForce = gForce;
				throttle.cameraShake = cameraShake;
				throttle.stars = add("Stars", bootstrap, typeof(MeshRenderer)).AddComponent<ParalexBackground>();
				throttle.minStarScrollSpeed = 0.5f;
				throttle.maxStarScrollSpeed = 2f;
				throttle.engineAudio = add("EngineAudio", throttle.gameObject, typeof(AudioSource)).GetComponent<AudioSource>();
				throttle.min = -30f;
				throttle.max = 30f;
				throttle.handSpeed = 1f;
				throttle.FuelPods = fuelPods;

				var dog = control<NoddyDog>("NoddyDog", bootstrap, new Vector3(1.5f, -0.5f, 2.2f));
				dog.CamPos = add("CamPos", dog.gameObject).transform;
				dog.headHighlighter = add("Head", dog.gameObject, typeof(Highlighter)).GetComponent<Highlighter>();
				dog.animator = animator(dog.gameObject, "NoddyDog", "Base Layer.Nod", "Base Layer.Nod -Poke-> Base Layer.Poke", "Base Layer.Poke -> Base Layer.Nod");

				// What the buttons' actions set off.
				var fuel = add("EjectFuel", bootstrap).AddComponent<EjectFuel>();
				fuel.fuelPods = fuelPods;
				fuel.window = window;
				fuel.hands = hands;
				fuel.announcement = announcement("Fuel pods ejected.", 2f);
				fuel.shakeStrength = 0.5f;

				var oxygen = add("EjectOxygen", bootstrap).AddComponent<EjectOxygen>();
				GameObject vent = add("OxygenVent", bootstrap, typeof(AudioSource));
				oxygen.steam = vent.AddComponent<OxygenVent>();
				oxygen.steam.audioSource = vent.GetComponent<AudioSource>();
				GameObject screen = add("Monitor", bootstrap);
				oxygen.monitor = screen.AddComponent<Monitor>();
				oxygen.monitor.oxygen = animator(add("Oxygen", screen), "MonitorOxygen", "Base Layer.Good", "Base Layer.Good -bad-> Base Layer.Bad");
				oxygen.monitor.text = animator(add("Text", screen), "MonitorText", "Base Layer.Good", "Base Layer.Good -bad-> Base Layer.Bad");
				oxygen.monitor.image = animator(add("Image", screen), "MonitorImage", "Base Layer.Good", "Base Layer.Good -bad-> Base Layer.Bad");
				oxygen.clip = announcement("Oxygen supply ejected.", 2f);
				oxygen.shakeStrength = 0.5f;

				var cargo = add("OpenCargoDoors", bootstrap).AddComponent<OpenCargoDoors>();
				cargo.clip = announcement("Cargo doors open.", 2f);
				cargo.shakeStrength = 0.5f;

				var warning = add("PlayWarning", bootstrap).AddComponent<PlayWarning>();
				warning.lifeSupport = announcement("Life support offline.", 2f);
				warning.flightSafeMode = announcement("Flight safe mode disabled.", 2f);

				var depressurise = add("DepressuriseCabin", bootstrap, typeof(AudioSource)).AddComponent<DepressuriseCabin>();
				depressurise.SFX = depressurise.GetComponent<AudioSource>();
				depressurise.announcement = announcement("Cabin depressurising.", 2f);

				GameObject steam = add("VentSteam", bootstrap, typeof(AudioSource));
				var ventSteam = add("VentSteamButton", bootstrap).AddComponent<VentSteamButton>();
				ventSteam.steam = steam.AddComponent<VentSteam>();
				ventSteam.steam.audioSource = steam.GetComponent<AudioSource>();

				var lights = add("Lights", bootstrap).AddComponent<Lights>();
				lights.lights.Add(add("CabinLight", lights.gameObject));

				// The intro looks at Aled while he says to go easy, then at the hands, and hands
				// over control for a minute at most.
				var intro = add("IntroSequence", bootstrap).AddComponent<IntroSequence>();
				intro.goEasy = dialogue<DTOwner>("GoEasy", intro.gameObject);
				intro.maxTime = 60f;
				intro.Aled = aled.transform;
				intro.CamPos = add("AledCamPos", bootstrap).transform;
				intro.Hands = hands;
				intro.Music = clip("CockpitMusic", 60f);

				// The end: Daisy when anything went wrong, the cow at the window, Aled's "holy
				// cow", and back to the ship.
				GameObject cow = add("Cow", bootstrap);
				cow.transform.position = new Vector3(0f, 1.5f, 6f);
				var end = add("EndSequence", bootstrap).AddComponent<EndSequence>();
				end.cow = cow;
				end.cowAnimator = animator(cow, "Cow", "Base Layer.Idle", "Base Layer.Idle -Window-> Base Layer.Window");
				end.cowAnimClip = new AnimationClip();
				end.cowPos = cow.transform;
				end.daisy = announcement("Daisy, Daisy.", 3f);
				end.aled = aled.transform;
				end.window = window;
				end.holyCow = dialogue<DTOwner>("HolyCow", end.gameObject);
				end.target = target;
				end.startDelay = 1f;
				end.aledHolyCowDelay = 2f;
				end.lookAtAledDelay = 0.5f;
				end.lookBackAtWindowDelay = 1f;
			});
		}

		/// <summary>
		/// Aled's mumbles of a kind, picked at random.
		/// </summary>
		static PlayRandomAudio mumbling(string name, GameObject parent, string line)
		{
			GameObject go = add(name, parent, typeof(AudioSource));
			var mumbles = go.AddComponent<PlayRandomAudio>();
			mumbles.audioSoure = go.GetComponent<AudioSource>();
			mumbles.audioClips.Add(clip(line, 1f));
			return mumbles;
		}

		/// <summary>
		/// What the ship's voice says: a clip of the length and its subtitle.
		/// </summary>
		static Announcement announcement(string subtitle, float length)
		{
			return new Announcement { AudioClip = clip(subtitle, length), Subtitle = Text(subtitle) };
		}

		/// <summary>
		/// A hand of the pilot: its animator's side, where it rests, its finger, the cursor it follows
		/// and the point its stick moves.
		/// </summary>
		static HandView hand(string name, GameObject parent, Hand side, CockpitIKControler pilot, Vector3 rest)
		{
			GameObject go = add(name, parent);
			var view = go.AddComponent<HandView>();
			view.hand = side;
			view.handAnimator = go.AddComponent<HandAnimator>();
			view.handAnimator.hand = side;
			view.handAnimator.animator = pilot.GetComponent<Animator>();
			view.ikController = pilot;
			view.speed = 2f;
			view.interactCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			view.LEFT_AXIS = Vector3.up;
			view.restingPosition = add(name + "Rest", parent).transform;
			view.restingPosition.position = rest;
			view.fingerPosition = add("Finger", go).transform;
			view.fingerPosition.localPosition = new Vector3(0f, 0f, 0.15f);
			view.flickSwitchPosition = add("FlickSwitch", go).transform;
			view.joystickTarget = add(name + "JoystickTarget", parent).transform;
			view.joystickTarget.position = new Vector3(rest.x, rest.y, 2f);
			view.curserPosition = add(name + "Cursor", parent).AddComponent<CurserPosition>();
			return view;
		}

		/// <summary>
		/// The plane in front of the console that a hand's cursor moves over, center at the given
		/// point: two across, two high.
		/// </summary>
		static void handPlane(string name, GameObject parent, HandView hand, Vector3 center)
		{
			GameObject go = add(name, parent, typeof(BoxCollider));
			go.transform.position = center;
			go.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 0.02f);
			var plane = go.AddComponent<HandMovementPlane>();
			plane.hand = hand.hand;
			plane.handView = hand;
			plane.curserPosition = hand.curserPosition;
			plane.joystickPosition = hand.joystickTarget;
			plane.joystickSpeed = 1f;
		}

		/// <summary>
		/// A control of the console at a point: its box, its highlight and where the hand takes it.
		/// </summary>
		static T control<T>(string name, GameObject parent, Vector3 position) where T : InteractableView
		{
			GameObject go = add(name, parent, typeof(BoxCollider), typeof(Highlighter));
			go.transform.position = position;
			go.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.1f);
			var view = go.AddComponent<T>();
			view._highlightableObject = go.GetComponent<Highlighter>();
			view.interactPosition = add("HandPosition", go).transform;
			view.interactPosition.localPosition = new Vector3(0f, 0f, -0.15f);
			return view;
		}
	}
}
