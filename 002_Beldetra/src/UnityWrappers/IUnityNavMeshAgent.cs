/*
 * Describes a navigation agent as an interface mirroring Unity's NavMeshAgent, covering steering
 * and path properties, movement control, navigation mesh queries, area costs and the shared
 * component and messaging members. Paths cross the interface as IUnityNavMeshPath rather than
 * NavMeshPath, so path, SetPath and CalculatePath all work with the wrapper. Hits and off-mesh
 * link data stay as Unity structs.
 */
using UnityEngine;
using UnityEngine.AI;

namespace UnityWrappers
{
	public interface IUnityNavMeshAgent
	{
		/// <summary>
		/// Exposes the underlying Unity agent; the raw NavMeshPath is reached through the path
		/// wrapper's own TheNavMeshPath instead.
		/// </summary>
		NavMeshAgent TheNavMeshAgent { get; set; }
		Vector3 destination { get; set; }
		float stoppingDistance { get; set; }
		Vector3 velocity { get; set; }
		Vector3 nextPosition { get; set; }
		Vector3 steeringTarget { get; }
		Vector3 desiredVelocity { get; }
		float remainingDistance { get; }
		float baseOffset { get; set; }
		bool isOnOffMeshLink { get; }
		OffMeshLinkData currentOffMeshLinkData { get; }
		OffMeshLinkData nextOffMeshLinkData { get; }
		bool autoTraverseOffMeshLink { get; set; }
		bool autoBraking { get; set; }
		bool autoRepath { get; set; }
		bool hasPath { get; }
		bool pathPending { get; }
		bool isPathStale { get; }
		NavMeshPathStatus pathStatus { get; }
		Vector3 pathEndPosition { get; }
		/// <summary>
		/// Getter and setter both use the wrapper type, the same one SetPath and CalculatePath
		/// take.
		/// </summary>
		IUnityNavMeshPath path { get; set; }
		int areaMask { get; set; }
		float speed { get; set; }
		float angularSpeed { get; set; }
		float acceleration { get; set; }
		bool updatePosition { get; set; }
		bool updateRotation { get; set; }
		float radius { get; set; }
		float height { get; set; }
		ObstacleAvoidanceType obstacleAvoidanceType { get; set; }
		int avoidancePriority { get; set; }
		bool isOnNavMesh { get; }
		bool enabled { get; set; }
		bool isActiveAndEnabled { get; }
		IUnityTransform transform { get; }
		IUnityGameObject gameObject { get; }
		string tag { get; set; }
		string name { get; set; }
		HideFlags hideFlags { get; set; }
 
		/// <summary>
		/// In Unity, SetDestination returns false when the destination cannot be requested, and the
		/// path is computed afterwards, so pathPending can still be true right after a successful
		/// call.
		/// </summary>
		bool SetDestination (Vector3 target);
		void ActivateCurrentOffMeshLink (bool activated);
		void CompleteOffMeshLink ();
		/// <summary>
		/// In Unity, Warp places the agent at newPosition without following a path, while Move
		/// shifts it by offset from its current position.
		/// </summary>
		bool Warp (Vector3 newPosition);
		void Move (Vector3 offset);
		void Stop ();
		void Resume ();
		void ResetPath ();
		bool SetPath (IUnityNavMeshPath path);
		/// <summary>
		/// FindClosestEdge, Raycast and SamplePathPosition report through an out NavMeshHit, which
		/// is the Unity struct, not a wrapper.
		/// </summary>
		bool FindClosestEdge (out NavMeshHit hit);
		bool Raycast (Vector3 targetPosition, out NavMeshHit hit);
		/// <summary>
		/// In Unity, CalculatePath fills the path object it is given rather than returning a new
		/// one, so callers pass an IUnityNavMeshPath they hold and read it after a true result.
		/// </summary>
		bool CalculatePath (Vector3 targetPosition, IUnityNavMeshPath path);
		/// <summary>
		/// Area arguments are bit masks for SamplePathPosition and areaMask, but a single area
		/// index for SetAreaCost and GetAreaCost.
		/// </summary>
		bool SamplePathPosition (int areaMask, float maxDistance, out NavMeshHit hit);
		void SetAreaCost (int areaIndex, float areaCost);
		float GetAreaCost (int areaIndex);
		Component GetComponent (System.Type type);
		Component GetComponent (string type);
		Component GetComponentInChildren (System.Type t);
		Component[] GetComponentsInChildren (System.Type t);
		Component[] GetComponentsInChildren (System.Type t, bool includeInactive);
		Component GetComponentInParent (System.Type t);
		Component[] GetComponentsInParent (System.Type t);
		Component[] GetComponentsInParent (System.Type t, bool includeInactive);
		Component[] GetComponents (System.Type type);
		bool CompareTag (string tag);
		void SendMessageUpwards (string methodName, object value, SendMessageOptions options);
		void SendMessageUpwards (string methodName, object value);
		void SendMessageUpwards (string methodName);
		void SendMessageUpwards (string methodName, SendMessageOptions options);
		void SendMessage (string methodName, object value, SendMessageOptions options);
		void SendMessage (string methodName, object value);
		void SendMessage (string methodName);
		void SendMessage (string methodName, SendMessageOptions options);
		void BroadcastMessage (string methodName, object parameter, SendMessageOptions options);
		void BroadcastMessage (string methodName, object parameter);
		void BroadcastMessage (string methodName);
		void BroadcastMessage (string methodName, SendMessageOptions options);
		int GetInstanceID ();
	}
}
