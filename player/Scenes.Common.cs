// What the level scenes share: the story graph's owner, the player character, the cinema, the dialogues
// and the items.
using Assets.Beldetra.IoC.Cinema._View;
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.Options;
using Beldetra.Player.Move;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using NodeCanvas.DependencyGraph;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Audio;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The owner of the scene's story graph; in place of the asset, a graph holding only its start
		/// node (the graph starts from it) with the story's first milestone.
		/// </summary>
		static void storyGraph(GameObject parent)
		{
			var owner = add("StoryGraph", parent).AddComponent<DependencyGraphOwner>();
			owner.behaviour = ScriptableObject.CreateInstance<DependencyGraph>();
			owner.behaviour.AddNode<DependencyNode>()._StoryMetadata = ScriptableObject.CreateInstance<StoryMetadataSO>();
		}

		/// <summary>
		/// The player character: its mover with the animator, nav agent and obstacle, its head, hands
		/// and chest, the walk target its destination handler moves, the rubber glove it finds under
		/// it, its body and foot IK, and its face that says its lines.
		/// </summary>
		static PlayerMoveMono player(GameObject parent)
		{
			GameObject english = add("English", parent, typeof(Animator), typeof(NavMeshAgent), typeof(NavMeshObstacle), typeof(AudioSource), typeof(FullBodyBipedIK));
			add("RubberGlove", english, typeof(MeshRenderer), typeof(RubberGloveEngId));
			add("Chest", english, typeof(EnglishChestId));
			add("Grounder", english, typeof(PlayerMoveGrounder), typeof(GrounderFBBIK));
			var mover = english.AddComponent<PlayerMoveMono>();
			mover.TheAnimator = english.GetComponent<Animator>();
			mover.NavAgent = english.GetComponent<NavMeshAgent>();
			mover.HeadTransform = add("Head", english, typeof(EnglishHeadLookAtId)).transform;
			mover.RightHand = add("RightHand", english, typeof(EnglishRightHandId)).transform;
			mover.LeftHand = add("LeftHand", english, typeof(EnglishLeftHandId)).transform;
			mover.WorldDestination = add("WorldDestination", parent).transform;
			var face = english.AddComponent<LipSyncView>();
			face._character = Characters.CE;
			face._animator = mover.TheAnimator;
			face._audioSource = english.GetComponent<AudioSource>();
			face._defaultAnimation = "Idle";
			face._faceAnimationLayer = 1;
			return mover;
		}

		/// <summary>
		/// The level's cinema: the audio listener it takes to the camera in use, the line it plays
		/// to try the dialogue volume, and the mixer with its snapshots, in place of the assets.
		/// </summary>
		static void cinema(GameObject parent)
		{
			GameObject go = add("Cinema", parent);
			var view = go.AddComponent<CinemaView>();
			view.audioListener = add("AudioListener", go, typeof(AudioListener)).GetComponent<AudioListener>();
			view.dialogueVolumeTester = add("DialogueTester", go, typeof(AudioSource), typeof(DialogueTester)).GetComponent<DialogueTester>();
			view.dialogueVolumeTester.AudioSource = view.dialogueVolumeTester.GetComponent<AudioSource>();
			view.master = new AudioMixer();
			view.Paused = new AudioMixerSnapshot();
			view.Normal = new AudioMixerSnapshot();
			view.NoPower = new AudioMixerSnapshot();
			view.Outside = new AudioMixerSnapshot();
			view.Intro = new AudioMixerSnapshot();
		}

		/// <summary>
		/// A dialogue the scene holds; in place of its asset, a tree that ends at once.
		/// </summary>
		static T dialogue<T>(string name, GameObject parent) where T : DTOwner
		{
			var owner = add(name, parent).AddComponent<T>();
			owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			owner.behaviour.AddNode<FinishNode>();
			return owner;
		}

		/// <summary>
		/// An item: its id, with the object its factory moves under it.
		/// </summary>
		static GameObject item<T>(string name, GameObject parent, params System.Type[] components) where T : Component
		{
			GameObject go = add(name, parent, components);
			add("ItemTransform", go, typeof(ItemTransformId));
			go.AddComponent<T>();
			return go;
		}

		/// <summary>
		/// A standard item: its id with its display text, and the objects its factory finds under it
		/// (where it moves, where the player walks to, its collider and the one the pointer hits).
		/// </summary>
		static GameObject standardItem<T>(string name, GameObject parent, params System.Type[] components) where T : ItemId
		{
			GameObject go = add(name, parent, components);
			add("ItemTransform", go, typeof(ItemTransformId));
			add("ItemDestination", go, typeof(ItemDestinationId));
			add("ItemCollider", go, typeof(BoxCollider), typeof(ItemColliderId));
			add("ItemMouseCollider", go, typeof(BoxCollider), typeof(ItemMouseColliderId));
			go.AddComponent<T>().DisplayText = ScriptableObject.CreateInstance<MenuTextSO>();
			return go;
		}
	}
}
