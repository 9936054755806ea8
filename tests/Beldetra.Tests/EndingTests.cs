using System.Collections.Generic;
using Beldetra.Story;
using Calratec;
using Calratec.DialogueTrees;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Beldetra.Tests
{
	/// <summary>
	/// The ending (job 28).
	/// </summary>
	public class EndingTests
	{
		static IpodTrack track(string name)
		{
			return new IpodTrack { TrackName = name, Clip = AudioClip.Create(name, 10 * 1000, 1, 1000, false) };
		}

		/// <summary>
		/// The ending's iPod: the player's hands taking it out, its playlist of three songs with
		/// the anthem last, its screen and click wheel; and the credits.
		/// </summary>
		static void ipod(GameObject scene)
		{
			GameObject english = Object.FindObjectOfType<CEEnding>().gameObject;
			english.GetComponent<Animator>().runtimeAnimatorController = EngineHost.AnimatorController("English", "Idle", "Idle -Start-> iPodStart", "iPodStart -> iPodIdle");
			var hands = english.AddComponent<CEIpod>();
			hands._animator = english.GetComponent<Animator>();
			hands.IK = english.AddComponent<FullBodyBipedIK>();
			hands.Dialogue = Level.Dialogue<DTOwner>("IpodDialogue", scene);
			GameObject ipod = Level.Add("Ipod", scene, typeof(AudioSource));
			var playlist = ipod.AddComponent<IpodPlaylist>();
			playlist._audioSource = ipod.GetComponent<AudioSource>();
			playlist.Tracks = new List<IpodTrack> { track("Song"), track("Another song"), track("Anthem") };
			playlist.NationalAntemTrackNumber = 2;
			playlist.NationalAnthemCutoffTime = 5f;
			playlist.MaxPitch = 3f;
			playlist.SkipRate = 10f;
			playlist.SkipThreshold = 2f;
			playlist.RightFingerPosition = Level.Add("Finger", ipod).transform;
			playlist.RightFingerPosition.localPosition = Vector3.right;
			playlist.EndDialogue = Level.Dialogue<DTOwner>("EndDialogue", scene, Signals.StartCredits);
			hands.rightHandPositon = Level.Add("RightHand", english).AddComponent<IPodFingerPositioner>();
			hands.rightHandPositon.enabled = false;
			hands.rightHandPositon.ipod = playlist;
			hands.rightHandPositon.FingerPosition = hands.rightHandPositon.transform;
			hands.rightHandPositon.Target = playlist.RightFingerPosition;
			hands.rightHandPositon.RestingPosition = ipod.transform;
			var screen = Level.Add("Screen", ipod).AddComponent<IpodScreen>();
			screen.BarRectTransform = Level.Add("Bar", screen.gameObject, typeof(RectTransform)).GetComponent<RectTransform>();
			screen.Startup = Level.Add("Startup", screen.gameObject);
			screen.CoverImage = Level.Add("Cover", screen.gameObject).AddComponent<Image>();
			screen.TrackName = Level.Add("TrackName", screen.gameObject).AddComponent<Text>();
			screen.BandName = Level.Add("BandName", screen.gameObject).AddComponent<Text>();
			screen.AlbumTitle = Level.Add("AlbumTitle", screen.gameObject).AddComponent<Text>();
			var wheel = Level.Add("ClickWheel", scene, typeof(RectTransform), typeof(CanvasGroup)).AddComponent<IpodVirtualStick>();
			wheel.PoVCamera = Level.Add("PoVCamera", scene, typeof(UnityEngine.Camera)).GetComponent<UnityEngine.Camera>();
			wheel.PoVCamera.transform.position = new Vector3(0f, 0f, -10f);
			wheel.CenterPoint = ipod.transform;
			GameObject credits = Level.Add("Credits", scene);
			credits.AddComponent<Animator>().runtimeAnimatorController = EngineHost.AnimatorController("Credits", "Roll");
			credits.AddComponent<Credits>();
		}

		static void flagpole(GameObject scene)
		{
			Level.PlayerAnimator();
			var id = Items.Standard<FlagpoleItemId>(scene, "Flagpole");
			id.Effects = Level.Add("Effects", id.gameObject);
			id.SFX = Level.Add("SFX", id.gameObject).AddComponent<SFXView>();
			id.InteractOn = Level.Dialogue<DTOwner>("InteractOn", id.gameObject, Signals.StartIpodMinigame);
			id.InteractOff = Level.Dialogue<DTOwner>("InteractOff", id.gameObject);
		}

		[Fact]
		public void TheFlagpoleTakesThePlayerToTheEndingWhereScrubbingTheIpodToTheAnthemEndsTheGameOnTheTitle()
		{
			Level.Start("OutsideImperialise", flagpole);
			Level.With("Ending", ipod);
			Game.Run(2);
			var pole = Object.FindObjectOfType<FlagpoleItemId>();
			Level.StandAt(pole);

			pole.GenericItem.OnInteract();
			Assert.True(Game.RunUntil(() => Game.Scene == "Ending", 300));

			var signals = Level.Get<EndingSceneSignals>();
			bool started = false, found = false;
			IpodTrack playing = null;
			signals.Start.AddListener(() => started = true);
			signals.AnthemFound.AddListener(() => found = true);
			signals.NewTrack.AddListener(t => playing = t);
			Assert.True(Game.RunUntil(() => started, 600));
			var wheel = Object.FindObjectOfType<IpodVirtualStick>();
			var playlist = Object.FindObjectOfType<IpodPlaylist>();
			Vector3 centre = wheel.PoVCamera.WorldToScreenPoint(wheel.CenterPoint.position);
			EngineHost.SetMousePosition(centre + new Vector3(wheel.Radius, 0f, 0f));
			wheel.OnPointerDown(new PointerEventData(EventSystem.current) { pointerId = -1 });
			for (float angle = 0f; !(playing == playlist.Tracks[2] && playlist._audioSource.time > 1f); angle -= 20f)
			{
				Assert.False(found);
				Assert.True(angle > -360f * 20f);
				EngineHost.SetMousePosition(centre + wheel.Radius * new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad), 0f));
				Game.Run(1);
			}
			Assert.Equal(3f, playlist._audioSource.pitch);
			wheel.OnPointerUp(new PointerEventData(EventSystem.current) { pointerId = -1 });
			Assert.True(Game.RunUntil(() => found, 60));
			Assert.Equal(1f, playlist._audioSource.pitch);

			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 300));
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The stand-in's audio doesn't play on by itself: the test moves the song's time as
		/// playing it would.
		/// </summary>
		[Theory]
		[InlineData(0, 2f, true)]
		[InlineData(0, 0.5f, false)]
		[InlineData(0, 6f, false)]
		[InlineData(2, 2f, false)]
		public void TheAnthemIsFoundPlayingAtNormalSpeedBetweenItsFirstSecondAndTheCutoff(int anthemTrack, float time, bool found)
		{
			Level.Start("Ending", ipod);
			var playlist = Object.FindObjectOfType<IpodPlaylist>();
			playlist.NationalAntemTrackNumber = anthemTrack;
			var signals = Level.Get<EndingSceneSignals>();
			bool started = false, anthemFound = false;
			signals.Start.AddListener(() => started = true);
			signals.AnthemFound.AddListener(() => anthemFound = true);
			Assert.True(Game.RunUntil(() => started, 600));

			playlist._audioSource.time = time;
			Game.Run(10);

			Assert.Equal(found, anthemFound);
		}
	}
}
