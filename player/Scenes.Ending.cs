// The Ending: the player's view of the iPod in English's hand, with its playlist, its screen and the
// click wheel the pointer turns; English, Aled at the flagpole, the flag, Antoine with the frog's leg,
// Pierre, Femkirk and Johnson; the dialogue that runs from the anthem to the credits, and the credits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Beldetra.IoC.Cinema;
using Beldetra.Common;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using NodeCanvas.Framework;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The Ending, seen through the player's eyes (the main camera), level with the iPod a metre
		/// in front of them, so that its click wheel sits in the middle of the screen (960, 540).
		/// </summary>
		static void ending()
		{
			level<EndingSceneBootstrap>("Ending", bootstrap =>
			{
				storyGraph(bootstrap);
				UnityEngine.Camera eyes = mainCamera(bootstrap, new Vector3(0f, 1.5f, -1f), 0f);

				GameObject english = endingCharacter("English", bootstrap, Characters.CE, new Vector3(0.3f, 0f, 0f), "English", "Idle");
				var ce = english.AddComponent<CEEnding>();
				ce._animator = english.GetComponent<Animator>();
				ce.Mover = characterMover<CEMover>(english);
				ce.RetreatDestination = endingPlace("EnglishRetreat", bootstrap, new Vector3(0f, 0f, -20f));
				ce.Ipod = endingIpod(endingPlace("RightHand", english, new Vector3(0f, 1.5f, 0f)).gameObject, add("IpodMusic", bootstrap, typeof(AudioSource)));
				var playlist = ce.Ipod.GetComponent<IpodPlaylist>();

				// The player's hands in view, taking the iPod out and turning its wheel.
				GameObject pov = add("CePov", bootstrap, typeof(FullBodyBipedIK));
				var hands = pov.AddComponent<CEIpod>();
				hands._animator = animator(pov, "CePov", "iPodInitialise", "iPodInitialise -Start-> iPodStart", "iPodStart -> iPodIdle");
				hands.IK = pov.GetComponent<FullBodyBipedIK>();
				hands.Dialogue = endingDialogue("IpodDialogue", bootstrap, endingLine(Characters.CE, "Now, where on this thing is the anthem?", 3f));
				hands.rightHandPositon = add("RightFinger", pov).AddComponent<IPodFingerPositioner>();
				hands.rightHandPositon.enabled = false;
				hands.rightHandPositon.ipod = playlist;
				hands.rightHandPositon.FingerPosition = add("Fingertip", hands.rightHandPositon.gameObject).transform;
				hands.rightHandPositon.Target = playlist.RightFingerPosition;
				hands.rightHandPositon.RestingPosition = ce.Ipod.transform;

				var wheel = add("ClickWheel", bootstrap, typeof(RectTransform)).AddComponent<IpodVirtualStick>();
				wheel.transform.position = new Vector3(960f, 540f, 0f);
				((RectTransform)wheel.transform).sizeDelta = new Vector2(300f, 300f);
				wheel.PoVCamera = eyes;
				wheel.CenterPoint = ce.Ipod.transform;

				GameObject aled = endingCharacter("Aled", bootstrap, Characters.AJ, new Vector3(-1f, 0f, 1f), "AledSurface", "HoistIdle", "HoistStart -> HoistLoop");
				var aj = aled.AddComponent<AJEnding>();
				aj.Mover = characterMover<AJMover>(aled);
				aj.WalkDestination = endingPlace("AledFlagpole", bootstrap, new Vector3(-1f, 0f, 2f));
				aj.RetreatDestination = endingPlace("AledRetreat", bootstrap, new Vector3(-1f, 0f, -20f));
				GameObject flag = endingPlace("Flag", bootstrap, new Vector3(-1.5f, 3f, 2f)).gameObject;
				animator(flag, "FlagPoleEnding", "FlagIdle", "FlagIdle -Hoist-> FlagHoist", "FlagHoist -> FlagHoistIdle");
				flag.AddComponent<FlagEnding>();

				GameObject antoine = endingCharacter("Antoine", bootstrap, Characters.AB, new Vector3(10f, 0f, 10f), "AntoineSurface", "Idle");
				var ab = antoine.AddComponent<ABEnding>();
				ab.Mover = characterMover<AntoineMover>(antoine);
				ab.Destination = endingPlace("AntoineArrive", bootstrap, new Vector3(2f, 0f, 3f));
				ab._abAnimator = antoine.GetComponent<Animator>();
				ab._frogAnimator = animator(add("Frogleg", antoine), "frogleg", "Idle");

				GameObject pierre = endingCharacter("Pierre", bootstrap, Characters.PM, new Vector3(11f, 0f, 10f), "PierreSurface", "Idle");
				var pm = pierre.AddComponent<PierreEnding>();
				pm.Mover = characterMover<PierreMover>(pierre);
				pm._animator = pierre.GetComponent<Animator>();
				pm.HeadRotation = pierre.AddComponent<PMHeadRotation>();
				pm.HeadRotation._animator = pm._animator;
				pm.HeadRotation.RootTransform = pierre.transform;
				pm.HeadRotation.HeadTransform = add("Head", pierre).transform;
				pm.HeadRotation.LookAtTransform = pm.LookAtTransform = add("PierreLookAt", bootstrap).transform;
				pm.Destination = endingPlace("PierreArrive", bootstrap, new Vector3(3f, 0f, 3f));
				pm.English = english.transform;
				pm.Antoine = antoine.transform;

				// Femkirk and Johnson come over when the camera cuts to the eagle's view.
				var kf = endingWalker("Femkirk", bootstrap, new Vector3(-10f, 0f, 10f), "Femkirk").AddComponent<KFEnding>();
				kf.Mover = characterMover<KFMover>(kf.gameObject);
				kf.Destination = endingPlace("FemkirkArrive", bootstrap, new Vector3(-3f, 0f, 3f));
				var sj = endingWalker("Johnson", bootstrap, new Vector3(-11f, 0f, 10f), "Johnson").AddComponent<SJEnding>();
				sj.Mover = characterMover<SJMover>(sj.gameObject);
				sj.Destination = endingPlace("JohnsonArrive", bootstrap, new Vector3(-4f, 0f, 3f));

				// The credits wait unseen until the dialogue starts them; they roll for twenty seconds.
				GameObject credits = add("Credits", bootstrap);
				animator(credits, "Credits", "credits").speed = 1f / 20f;
				credits.AddComponent<Credits>();
				credits.SetActive(false);

				// What finding the anthem starts: Aled goes to the flagpole and hoists the flag, English
				// salutes, Antoine and Pierre arrive (the frog's leg follows Antoine's lines), English
				// says goodbye and puts the iPod away, all retreat, the camera cuts to the eagle's view,
				// and the credits roll, the dialogue waiting for them to end.
				playlist.EndDialogue = endingDialogue("EndDialogue", bootstrap,
					endingLine(Characters.CE, "There it is! Stand to attention, Aled.", 3f),
					endingSignal(Signals.AledWalkDest, false),
					endingLine(Characters.AJ, "Right you are, sir. Up she goes.", 2f),
					endingAnimation(Characters.AJ, "HoistStart", 0, 2f),
					endingAnimation(Characters.CE, "SaluteEnd2", 0, 2f),
					endingSignal(Signals.AntoineEnter, false),
					endingLine(Characters.AB, "Bonjour, mes amis!", 2f, "aurevoir_2_1_ant"),
					endingLine(Characters.CE, "Oh, it's you.", 2f),
					endingLine(Characters.AB, "This planet, it is French.", 2f, "aurevoir_2_3_ant"),
					endingLine(Characters.PM, "Non, non, non!", 2f, "p_angry"),
					endingLine(Characters.AB, "Pierre, the frog, please.", 2f, "aurevoir_2_5_ant"),
					endingLine(Characters.AB, "Au revoir!", 2f, "aurevoir_2_6_ant"),
					endingAnimation(Characters.CE, "Aurevoir", 0, 2f),
					endingSignal(Signals.EnglishRetreat, false),
					endingCamera(CutsceneCameras.EagleC),
					endingSignal(Signals.StartCredits, true));
			});
		}

		static Transform endingPlace(string name, GameObject parent, Vector3 position)
		{
			Transform place = add(name, parent).transform;
			place.position = position;
			return place;
		}

		/// <summary>
		/// Someone of the ending, at a place: the animator with the placeholder of its controller, and
		/// the nav agent its mover plans with.
		/// </summary>
		static GameObject endingWalker(string name, GameObject parent, Vector3 position, string controller, string defaultState = "Idle", params string[] transitions)
		{
			GameObject go = endingPlace(name, parent, position).gameObject;
			go.AddComponent<NavMeshAgent>();
			animator(go, controller, defaultState, transitions);
			return go;
		}

		/// <summary>
		/// A character of the dialogue: a walker, with the view that plays the dialogue's animations
		/// for it and its face that says its lines on the animator's second layer.
		/// </summary>
		static GameObject endingCharacter(string name, GameObject parent, Characters who, Vector3 position, string controller, string defaultState, params string[] transitions)
		{
			GameObject go = endingWalker(name, parent, position, controller, defaultState, transitions);
			var animation = go.AddComponent<DialogueAnimationView>();
			animation.Character = who;
			animation._animator = go.GetComponent<Animator>();
			face(go, who, animation._animator, go.AddComponent<AudioSource>());
			return go;
		}

		/// <summary>
		/// The iPod: its playlist of two songs and then the anthem, which counts only in its first
		/// five seconds, heard through the music's source, which plays on once the iPod is put away;
		/// the tune played after the salute; the finger's mark on the wheel; and its screen with the
		/// progress bar and the track's details.
		/// </summary>
		static GameObject endingIpod(GameObject hand, GameObject music)
		{
			GameObject go = add("Ipod", hand);
			var playlist = go.AddComponent<IpodPlaylist>();
			playlist._audioSource = music.GetComponent<AudioSource>();
			playlist._audioSource.playOnAwake = false;
			playlist.Tracks = new List<IpodTrack>
			{
				ipodTrack("Tea for Two Planets", "The Orbiters", 20f),
				ipodTrack("Far from Home", "The Orbiters", 20f),
				ipodTrack("National Anthem", "The Ship's Band", 60f)
			};
			playlist.NationalAntemTrackNumber = 2;
			playlist.NationalAnthemCutoffTime = 5f;
			playlist.EndAudio = AudioClip.Create("EndMusic", 60 * 1000, 1, 1000, false);
			playlist.MaxPitch = 3f;
			playlist.SkipRate = 10f;
			playlist.SkipThreshold = 2f;
			playlist.RightFingerPosition = add("FingerPosition", go).transform;
			playlist.RightFingerPosition.localPosition = new Vector3(0f, 0.02f, 0f);

			GameObject screen = add("Screen", go);
			var view = screen.AddComponent<IpodScreen>();
			view.BarRectTransform = add("Bar", screen, typeof(RectTransform)).GetComponent<RectTransform>();
			view.Startup = add("Startup", screen);
			view.CoverImage = add("Cover", screen, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
			view.TrackName = add("TrackName", screen, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
			view.BandName = add("BandName", screen, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
			view.AlbumTitle = add("AlbumTitle", screen, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
			return go;
		}

		static IpodTrack ipodTrack(string name, string band, float seconds)
		{
			return new IpodTrack { TrackName = name, BandName = band, AlbumTitle = "Greatest Hits", Clip = AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false) };
		}

		/// <summary>
		/// A dialogue of the ending, in place of its asset: its nodes one after the other, then the end.
		/// </summary>
		static DTOwner endingDialogue(string name, GameObject parent, params Action<DialogueTree>[] nodes)
		{
			var owner = add(name, parent).AddComponent<DTOwner>();
			owner.enableAction = GraphOwner.EnableAction.DoNothing;
			owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			foreach (Action<DialogueTree> node in nodes)
			{
				node(owner.behaviour);
			}
			endingNode<FinishNode>(owner.behaviour);
			return owner;
		}

		static T endingNode<T>(DialogueTree tree) where T : Node
		{
			Node last = tree.allNodes.LastOrDefault();
			T node = tree.AddNode<T>();
			if (last != null)
			{
				tree.ConnectNodes(last, node);
			}
			return node;
		}

		/// <summary>
		/// A line said by a character for a time, with the clip its face plays (else its default).
		/// </summary>
		static Action<DialogueTree> endingLine(Characters who, string text, float length, string face = null)
		{
			return tree =>
			{
				var lipSync = ScriptableObject.CreateInstance<LipSyncSO>();
				lipSync.Character = who;
				lipSync.Length = length;
				lipSync.Animation = face == null ? null : new AnimationClip { name = face };
				lipSync.Subtitles = new DialogDisplay();
				lipSync.Subtitles.Add(Language.English, text);
				endingNode<StatementNode>(tree).statement = new Statement { LipSync = lipSync };
			};
		}

		/// <summary>
		/// A clip a character's animator plays on a layer, the dialogue going on after its length.
		/// </summary>
		static Action<DialogueTree> endingAnimation(Characters who, string clip, int layer, float length)
		{
			return tree =>
			{
				var animation = new CharacterAnimation { Character = who, Animation = new AnimationClip { name = clip }, Layer = layer, Length = length };
				typeof(AnimationNode).GetField("chrAnimation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(endingNode<AnimationNode>(tree), animation);
			};
		}

		/// <summary>
		/// A signal to the scene: with waiting, the dialogue goes on when the listener calls back, and a
		/// skip passes it on.
		/// </summary>
		static Action<DialogueTree> endingSignal(Signals signal, bool waitForCallback)
		{
			return tree =>
			{
				var node = endingNode<SignalNode>(tree);
				node.Signal = signal;
				node.WaitForCallback = waitForCallback;
				typeof(SignalNode).GetField("_allowSkip", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(node, waitForCallback);
			};
		}

		static Action<DialogueTree> endingCamera(CutsceneCameras camera)
		{
			return tree => endingNode<SwitchCameraNode>(tree).Camera = camera;
		}
	}
}
