/*
 * Owns a NodeCanvas dialogue tree on a scene object, starts it with this owner or an instigator as
 * agent, and registers itself as a view with a StrangeIoC context. Play copies the owner's
 * blackboard values into the graph's local blackboard before starting. Cancel, ForceStop and the
 * flag properties forward to the current tree, and do nothing or report false when there is none.
 * Start registers the view by searching up the hierarchy for a context, and OnDestroy removes it
 * the same way.
 */
using Calratec.Dialog;
using NodeCanvas.DialogueTrees;
using NodeCanvas.Framework;
using NodeCanvas.Framework.Internal;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.framework.impl;
using UnityEngine;

namespace Calratec.DialogueTrees
{
	[AddComponentMenu("NodeCanvas/DialogueTree Owner")]
	public class DTOwner : GraphOwner<DialogueTree>, IDialogueTree, IView, IDialogueActor
	{
		private bool _requiresContext = true;

		protected bool registerWithContext = true;

		public DTOwner()
		{
		}

		/// <summary>
		/// The owner doubles as a dialogue actor with its GameObject name and transform, no
		/// portrait, white dialogue colour and a zero dialogue position.
		/// </summary>
		string IDialogueActor.name
		{
			get
			{
				return base.name;
			}
		}

		Texture2D IDialogueActor.portrait
		{
			get
			{
				return null;
			}
		}

		Sprite IDialogueActor.portraitSprite
		{
			get
			{
				return null;
			}
		}

		Color IDialogueActor.dialogueColor
		{
			get
			{
				return Color.white;
			}
		}

		Vector3 IDialogueActor.dialoguePosition
		{
			get
			{
				return Vector3.zero;
			}
		}

		Transform IDialogueActor.transform
		{
			get
			{
				return base.transform;
			}
		}

		public void StartDialogue()
		{
			graph = GetInstance(graph);
			graph.StartGraph(this, blackboard, true, null);
		}
		public void StartDialogue(IDialogueActor instigator)
		{
			graph = GetInstance(graph);
			// A Component instigator is passed as the agent itself; any other actor is represented
			// by its transform.
			graph.StartGraph(instigator is Component ? instigator as Component : instigator.transform, blackboard, true, null);
		}
		public void StartDialogue(IDialogueActor instigator, System.Action<bool> callback)
		{
			graph = GetInstance(graph);
			graph.StartGraph(instigator is Component ? instigator as Component : instigator.transform, blackboard, true, callback);
		}
		public void StartDialogue(System.Action<bool> callback)
		{
			graph = GetInstance(graph);
			graph.StartGraph(this, blackboard, true, callback);
		}

		public IDialogueTree dialogueTree
		{
			get
			{
				return behaviour;
			}
		}

		public IDialogueTree Graph
		{
			get
			{
				return dialogueTree;
			}
		}

		public void Play()
		{
			Play(0f);
		}

		public void Play(float normalizedTime)
		{
			behaviour = (DialogueTree)GetInstance(behaviour);
			// Play does nothing when there is no tree or when the tree is already running.
			if (dialogueTree != null && !dialogueTree.isRunning)
			{
				if (blackboard != null)
				{
					// Only keys the graph's local blackboard already declares are copied; an owner
					// variable such as "gold" that the tree does not declare is skipped.
					foreach (var item in blackboard.variables)
					{
						if (behaviour.LocalBlackboard.variables.ContainsKey(item.Key))
						{
							behaviour.LocalBlackboard.SetValue(item.Key, item.Value.value);
						}
					}
				}
				StartDialogue();
			}
		}

		public void Cancel()
		{
			if (dialogueTree != null)
				dialogueTree.Cancel();
		}

		public void ForceStop()
		{
			if (dialogueTree != null)
				dialogueTree.ForceStop();
		}

		public bool AllowSkip
		{
			get
			{
				return dialogueTree != null && dialogueTree.AllowSkip;
			}
		}

		public bool AllowCancel
		{
			get
			{
				return dialogueTree != null && dialogueTree.AllowCancel;
			}
		}

		public bool isRunning
		{
			get
			{
				return dialogueTree != null && dialogueTree.isRunning;
			}
		}

		public BlackboardSource LocalBlackboard
		{
			get
			{ return Graph.LocalBlackboard; }
		}

		/// <summary>
		/// These signals come from static members of DialogueTree rather than from this owner's
		/// graph.
		/// </summary>
		public Signal<DialogueSpeechInfo> ActorSpeaking
		{
			get
			{
				return DialogueTree.ActorSpeaking;
			}
		}

		public Signal<DialogueOptionsInfo> DialogueOptions
		{
			get
			{
				return DialogueTree.DialogueOptions;
			}
		}

		public Signal<DialogueAnimationInfo> DialogueAnimation
		{
			get
			{
				return DialogueTree.DialogueAnimation;
			}
		}

		public Signal<IDialogueTree> DialogueStarted
		{
			get
			{
				return DialogueTree.DialogueStarted;
			}
		}

		public Signal<bool> DialogueFinished
		{
			get
			{
				return DialogueTree.DialogueFinished;
			}
		}

		public Signal<Beldetra.Story.StoryStates> ProgressStory
		{
			get
			{
				return DialogueTree.ProgressStory;
			}
		}

		public bool requiresContext
		{
			get
			{
				return this._requiresContext;
			}
			set
			{
				this._requiresContext = value;
			}
		}

		public virtual bool autoRegisterWithContext
		{
			get
			{
				return this.registerWithContext;
			}
			set
			{
				this.registerWithContext = value;
			}
		}

		/// <summary>
		/// Set to true on any successful add, including the firstContext fallback; removal leaves
		/// it unchanged.
		/// </summary>
		public bool registeredWithContext
		{
			get;
			set;
		}

		protected new void Start()
		{
			base.Start();
			// Registration happens only in play mode; finalTry is true here, so a missing context
			// falls back to Context.firstContext or throws.
			if (Application.isPlaying)
			{
				if (autoRegisterWithContext)
				{
					if (!registeredWithContext)
					{
						bubbleToContext(this, true, true);
					}
				}
				OnStart();
			}
		}

		protected virtual void OnStart()
		{

		}

		protected void OnDestroy()
		{
			base.OnDestroy();
			// finalTry is false, so when no ancestor context is found the removal silently does
			// nothing.
			bubbleToContext(this, false, false);
		}

		/// <summary>
		/// The walk starts at the parent, so a ContextView on the view's own GameObject is never
		/// considered.
		/// </summary>
		protected virtual void bubbleToContext(MonoBehaviour view, bool toAdd, bool finalTry)
		{
			int safe = 0;
			Transform trans = view.gameObject.transform;
			while (trans.parent != null && safe < 100)
			{
				safe++;
				trans = trans.parent;
				if (trans.gameObject.GetComponent<ContextView>() != null)
				{
					ContextView aContextView = trans.gameObject.GetComponent<ContextView>();
					// An ancestor whose ContextView has no context yet is skipped and the search
					// keeps climbing.
					if (aContextView.context != null)
					{
						IContext context = aContextView.context;
						if (toAdd)
						{
							context.AddView(view);
							this.registeredWithContext = true;
						}
						else
						{
							context.RemoveView(view);
						}
						return;
					}
				}
			}
			// With requiresContext false, a context that was not found leaves the view
			// unregistered without error.
			if (requiresContext)
			{
				if (finalTry)
				{
					if (Context.firstContext != null)
					{
						Context.firstContext.AddView(view);
						this.registeredWithContext = true;
					}
					else
					{
						// safe equal to 100 means the climb stopped at the limit, for example for
						// a view nested 150 levels deep, rather than at the root.
						string errorString = (safe == 100) ?
							"A view couldn't find a context. Loop limit reached."
							:
							"A view was added with no context. Views must be added into the hierarchy of their ContextView lest all hell break loose.";
						errorString += "\nView: " + view.ToString();
						throw new MediationException(errorString, MediationExceptionType.NO_CONTEXT);
					}
				}
			}
		}
	}
}
