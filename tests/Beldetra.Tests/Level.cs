using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using Beldetra.Story;
using Calratec.DialogueTrees;
using Calratec.InputManager;
using Calratec.InputManager._View;
using NodeCanvas.DependencyGraph;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Beldetra.Tests
{
	/// <summary>
	/// Level scenes with the objects a test adds to them: built with the scene, under its
	/// bootstrap's root, before any of the scene's objects wakes. And what the level's context
	/// resolves.
	/// </summary>
	public static class Level
	{
		public static void Start(string scene, Action<GameObject> objects)
		{
			Game.Reset();
			With(scene, objects);
			Game.Load(scene);
		}

		/// <summary>
		/// From now on the scene holds the objects too: the builder the start registered builds the
		/// scene and then the objects.
		/// </summary>
		public static void With(string scene, Action<GameObject> objects)
		{
			Action build = EngineHost.RegisteredScene(scene);
			EngineHost.RegisterScene(scene, () =>
			{
				build();
				objects(Add("Added", Root()));
			});
		}

		public static GameObject Root()
		{
			return UnityEngine.Object.FindObjectOfType<FinderRootId>().gameObject;
		}

		public static ContextView View()
		{
			return Root().GetComponent<ContextView>();
		}

		public static T Get<T>()
		{
			return Game.Get<T>(View());
		}

		public static PlayerMoveMono Player
		{
			get { return UnityEngine.Object.FindObjectOfType<PlayerMoveMono>(); }
		}

		public static GameObject Add(string name, GameObject parent, params Type[] components)
		{
			var go = new GameObject(name, components);
			go.transform.SetParent(parent.transform, false);
			return go;
		}

		public static T Add<T>(string name, GameObject parent, params Type[] components) where T : Component
		{
			return Add(name, parent, components).AddComponent<T>();
		}

		/// <summary>
		/// A component whose serialized fields are wired before it wakes, as a scene loads it.
		/// </summary>
		public static T Add<T>(string name, GameObject parent, Action<T> wire, params Type[] components) where T : Component
		{
			GameObject go = Add(name, parent, components);
			go.SetActive(false);
			T component = go.AddComponent<T>();
			wire(component);
			go.SetActive(true);
			return component;
		}

		/// <summary>
		/// A click on a view of the level: the pointer's raycaster finds what is under it with
		/// physics, which the stand-in doesn't simulate, so the view hit gets the press and
		/// release as the raycaster passes them.
		/// </summary>
		public static void Click(ClickableView view, Vector3 position)
		{
			var args = new PointerEventArgs(position) { MouseButton = MouseButton.Left, ClickNumber = 1 };
			view.MouseDown(args);
			view.MouseUp(args);
		}

		/// <summary>
		/// The player's animator: idle, the step the player takes into a spot they already stand
		/// on, and the state each trigger starts,
		/// which goes back to idle when it ends ("Trigger Base Layer.Path.State"); or transitions
		/// written out ("From -Trigger-> To").
		/// </summary>
		public static void PlayerAnimator(params string[] states)
		{
			var transitions = new List<string> { "Base Layer.Movement.Idle -Step-> Base Layer.Movement.step.shortstep", "Base Layer.Movement.step.shortstep -> Base Layer.Movement.Idle" };
			foreach (string triggered in states)
			{
				if (triggered.Contains("->"))
				{
					transitions.Add(triggered);
					continue;
				}
				string trigger = triggered.Substring(0, triggered.IndexOf(' '));
				string state = triggered.Substring(trigger.Length + 1);
				transitions.Add("Base Layer.Movement.Idle -" + trigger + "-> " + state);
				transitions.Add(state + " -> Base Layer.Movement.Idle");
			}
			Player.TheAnimator.runtimeAnimatorController = EngineHost.AnimatorController("English", "Base Layer.Movement.Idle", transitions.ToArray());
		}

		/// <summary>
		/// The player stands where the item sends them, put there as the game's SetTransform does:
		/// the stand-in moves no one, so no walk gets there.
		/// </summary>
		public static void StandAt(Component item)
		{
			Transform at = item.GetComponentInChildren<ItemDestinationId>().transform;
			Get<PlayerSignals>().SetTransform.Dispatch(at.position, at.rotation);
		}

		/// <summary>
		/// A dialogue tree owner whose tree sends its signal nodes' signals, without waiting, and
		/// ends.
		/// </summary>
		public static T Dialogue<T>(string name, GameObject parent, params DialogueSignalNodeSignals.SignalNodeSignals[] signals) where T : DTOwner
		{
			var owner = Add(name, parent).AddComponent<T>();
			owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			NodeCanvas.Framework.Node last = null;
			foreach (DialogueSignalNodeSignals.SignalNodeSignals signal in signals)
			{
				var node = owner.behaviour.AddNode<SignalNode>();
				node.Signal = signal;
				node.WaitForCallback = false;
				if (last != null)
				{
					owner.behaviour.ConnectNodes(last, node);
				}
				last = node;
			}
			var finish = owner.behaviour.AddNode<FinishNode>();
			if (last != null)
			{
				owner.behaviour.ConnectNodes(last, finish);
			}
			return owner;
		}

		/// <summary>
		/// The scene's story graph holds a node for each state, as the graph asset does; with no
		/// node before it, each is active from the story's start until it is progressed.
		/// </summary>
		public static void Story(params StoryStates[] states)
		{
			DependencyGraphOwner owner = Root().GetComponentInChildren<DependencyGraphOwner>();
			foreach (StoryStates state in states)
			{
				owner.behaviour.AddNode<DependencyNode>().State = state;
			}
		}
	}
}
