/*
 * Extends the NodeCanvas dialogue tree with playback controls, subtree entry points, and static
 * signals and service slots shared by nodes and scene code. Nodes call services such as
 * AchievementManager and dispatch on signals such as DialogueAnimation, and scene listeners answer
 * through callbacks that advance the tree. Starting a graph stops any tree held in currentDialogue
 * and announces the new one on DialogueStarted. Stopping a top-level tree announces
 * DialogueFinished and fires a one-shot finished callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calratec.Dialog;
using NodeCanvas.Framework;
using NodeCanvas.Framework.Internal;
using Beldetra.Achievements;
using Beldetra.Story;
using Beldetra.Story.Model;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.signal.impl;

namespace Calratec.DialogueTrees {
	/// <summary>
	/// Bundles a multiple-choice prompt. The options dictionary maps each statement to an int,
	/// which is the type that SelectOption receives.
	/// </summary>
	public class MultipleChoiceRequestInfo {
		public readonly Dictionary<IStatement, int> options = new Dictionary<IStatement, int> ();
		public readonly float availableTime;
		public readonly Action<int> SelectOption;

		public MultipleChoiceRequestInfo (Dictionary<IStatement, int> options, float availableTime, Action<int> callback) {
			// Stores the caller's dictionary reference in place of the empty initial one, so later
			// changes the caller makes show up here.
			this.options = options;
			this.availableTime = availableTime;
			this.SelectOption = callback;
		}
	}

	public class DialogueTree : NodeCanvas.DialogueTrees.DialogueTree, IDialogueTree {
		public bool allowCancel;

		private float normalizedTime;

		/// <summary>
		/// These signals are static, so each one and its listeners are shared by every tree
		/// instance.
		/// </summary>
		private static readonly Signal<DialogueSpeechInfo> _actorSpeaking = new Signal<DialogueSpeechInfo> ();
		private static readonly Signal<DialogueOptionsInfo> _dialogueOptions = new Signal<DialogueOptionsInfo>();
		private static readonly Signal<DialogueAnimationInfo> _dialogueAnimation = new Signal<DialogueAnimationInfo>();
		private static readonly Signal<DialogueTalkPoseInfo> _dialogueTalkPose = new Signal<DialogueTalkPoseInfo>();
		private static readonly Signal<Action> _playLaughTrack = new Signal<Action>();
		private static readonly Signal<IDialogueTree> _dialogueStarted = new Signal<IDialogueTree>();
		private static readonly Signal<bool> _dialogueFinished = new Signal<bool>();
		private static readonly Signal<StoryStates> _progressStory = new Signal<StoryStates>();
		private static readonly Signal<DialogueSignalInfo> _signalNode = new Signal<DialogueSignalInfo>();

		public static DialogueTree currentDialogue;

		private Action finishedCallback;
		private Action skipCallback;
		private bool isSubtree;

		public DialogueTree () {
			allowCancel = true;
			// The no-op defaults let OnGraphStoped and OnGraphSkipped invoke the callbacks without
			// null checks.
			finishedCallback = delegate { };
			skipCallback = delegate { };
		}

		public float NormalizedTime {
			get {
				// The value can be read once: a get returns it and resets it to 0. After
				// Play(0.5f), the first read yields 0.5 and any later read yields 0 until the
				// value is set again.
				float result = normalizedTime;
				normalizedTime = 0f;
				return result;
			}
			set {
				normalizedTime = value;
			}
		}

		public IDialogueTree Graph {
			get {
				return this;
			}
		}

		#region Gameplay Stuff

		/// <summary>
		/// Play this instance.
		/// </summary>
		public void Play () {
			StartGraph (null, null);
		}

		/// <summary>
		/// Play this instance from a normalized time.
		/// </summary>
		/// <param name="normalizedTime">Normalized time.</param>
		public void Play (float normalizedTime) {
			NormalizedTime = normalizedTime;
			StartGraph (null, null);
		}

		/// <summary>
		/// Cancel this instance.
		/// </summary>
		public void Cancel () {
			// AllowCancel already checks that the tree is running and that currentNode is set
			// before the cast.
			if(AllowCancel) {
				((DTNode)currentNode).SkipToNextNonSkippableNode ();
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance allow skip.
		/// </summary>
		/// <value><c>true</c> if allow skip; otherwise, <c>false</c>.</value>
		public bool AllowSkip {
			get {
				// Logs the current node's name on every query, then defers to that node's own
				// flag.
				if (isRunning && currentNode != null) {
					UnityEngine.Debug.Log (currentNode.name);
					return ((DTNode)currentNode).AllowSkip;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance allow cancel.
		/// </summary>
		/// <value><c>true</c> if allow cancel; otherwise, <c>false</c>.</value>
		public bool AllowCancel {
			get {
				return isRunning && currentNode != null && ((DTNode)currentNode).AllowCancel;
			}
		}

		/// <summary>
		/// Force this instance to stop dead.
		/// </summary>
		public void ForceStop () {
			
			Stop (true);
		}

		public BlackboardSource LocalBlackboard {
			get {
				return localBlackboard;
			}
		}

		#endregion

		#region Scene Wiring Stuff

		/// <summary>
		/// These static slots must be assigned before nodes use them, because nodes such as
		/// AchievementNode call through them directly.
		/// </summary>
		public static IAchievementManager AchievementManager { get; set; }
		public static IStoryManager StoryManager { get; set; }
		public static IFrogAndCheeseManager FrogAndCheeseManager { get; set; }
		public static IRockManager RockManager { get; set; }
		public static DialogueSignalNodeSignals DialogueSignalNodes { get; set; }
		public static UseCustsceneCameraSignal CutsceneCameraSignal { get; set; }
		public static UseCinemaCamera CinemaCameraSignal { get; set; }
		public static LerpCurrentCamera LerpCurrentCamera { get; set; }

		public static Signal<DialogueSpeechInfo> ActorSpeaking { get { return _actorSpeaking; } }
		public static Signal<DialogueOptionsInfo> DialogueOptions { get { return _dialogueOptions; } }
		public static Signal<DialogueAnimationInfo> DialogueAnimation { get { return _dialogueAnimation; } }
		public static Signal<DialogueTalkPoseInfo> DialogueTalkPose { get { return _dialogueTalkPose; } }
		public static Signal<Action> PlayLaughTrack { get { return _playLaughTrack; } }
		public static Signal<IDialogueTree> DialogueStarted { get { return _dialogueStarted; } }
		public static Signal<bool> DialogueFinished { get { return _dialogueFinished; } }
		public static Signal<StoryStates> ProgressStory { get { return _progressStory; } }
		public static Signal<DialogueSignalInfo> SignalNodeStarted { get { return _signalNode; } }
		#endregion

		#region Scene -> Dialog Stuff
		 
		public void RequestLipSync (DialogueSpeechInfo info) {
			_actorSpeaking.Dispatch (info);
		}

		public void RequestTalkPose (DialogueTalkPoseInfo info) {
			_dialogueTalkPose.Dispatch (info);
		}

		public void RequestMultipleChoices (DialogueOptionsInfo info) {
			_dialogueOptions.Dispatch (info);
		}

		#endregion


		#region View -> Model Stuff

		protected override void OnGraphStarted () {
			// A tree held here is stopped with Stop(true) before this one starts.
			if (currentDialogue != null) {
				UnityEngine.Debug.LogWarning(string.Format ("<b>DialogueTree:</b> Another Dialogue Tree named '{0}' is already running and will be stoped before starting new one '{1}'", currentDialogue.name, this.name));
				currentDialogue.Stop (true);
			}

			base.OnGraphStarted();
			_dialogueStarted.Dispatch (this);
		}

		protected override void OnGraphStoped () {
			// Subtrees do not dispatch. Because the guard requires isSubtree to be false, the
			// dispatched value is always true.
			if (!isSubtree) {
				_dialogueFinished.Dispatch (!isSubtree);
			}

			base.OnGraphStoped();
			// The callback is invoked and then replaced with a no-op, so a given finished callback
			// runs at most once.
			finishedCallback();
			finishedCallback = delegate { };
		}

		public void OnGraphSkipped() {
			skipCallback();
		}

		#endregion

		#region Graph Stuff

		public void StartAsSubtree (UnityEngine.Component agent, IBlackboard blackboard, Action callback) {
			// The prime node is reset only on a fresh start. If the tree is already running, its
			// nodes keep their state and entry restarts from the prime node.
			if (!isRunning) {
				primeNode.Reset ();
			}
			isRunning = true;
			isSubtree = true;
			finishedCallback = callback;
			EnterNode ((DTNode)primeNode);
		}

		/// <summary>
		/// On a fresh start, the callbacks are stored and skipping begins at the prime node. When
		/// the tree is already running, skipping resumes from the current node and the callbacks
		/// passed in are ignored.
		/// </summary>
		public void SkipAsSubtree(UnityEngine.Component agent, IBlackboard blackboard, Action finCallback, Action skipCallback) {
			if (!isRunning) {
				primeNode.Reset ();
				isRunning = true;
				isSubtree = true;
				this.finishedCallback = finCallback;
				this.skipCallback = skipCallback;
				((DTNode)primeNode).SkipToNextNonSkippableNode ();
			} else {
				((DTNode)currentNode).SkipToNextNonSkippableNode ();
			}
		}

		public void SetCurrentNode(DTNode node) {
			currentNode = node;
		}

		public bool IsCurrentNode(DTNode node) {
			// Compares hash codes, not references. currentNode must be non-null, or this throws.
			var what = currentNode.GetHashCode ();
			var that = node.GetHashCode ();
			return  what == that;
		}

		#endregion
	
	}
}
