// What the level scenes share: the story graph's owner, the player character and the items.
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using NodeCanvas.DependencyGraph;
using UnityEngine;
using UnityEngine.AI;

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
		/// The player character: its mover with the animator, nav agent and obstacle, its head and
		/// the rubber glove it finds under it.
		/// </summary>
		static void player(GameObject parent)
		{
			GameObject english = add("English", parent, typeof(Animator), typeof(NavMeshAgent), typeof(NavMeshObstacle));
			add("RubberGlove", english, typeof(MeshRenderer), typeof(RubberGloveEngId));
			var mover = english.AddComponent<PlayerMoveMono>();
			mover.TheAnimator = english.GetComponent<Animator>();
			mover.NavAgent = english.GetComponent<NavMeshAgent>();
			mover.HeadTransform = add("Head", english, typeof(EnglishHeadLookAtId)).transform;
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
