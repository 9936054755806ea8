// Stands in for the engine's UnityEngine.AI.NavMeshAgent: plain. It keeps its destination and settings;
// SetDestination succeeds at once with a straight path, to the nearest point of the walkable ground. Each frame its simulated position (nextPosition)
// goes straight toward the destination at its speed until it is within stoppingDistance, unless it is
// stopped; velocity and remainingDistance follow it. It moves its transform there, and turns it toward
// where it goes, only while updatePosition (updateRotation) is on; Warp and Move place it at once.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		Vector3 destinationValue;
		Vector3? nextPositionValue;
		bool updatePositionValue;

		public NavMeshAgent()
		{
			speed = 3.5f;
			angularSpeed = 120f;
			acceleration = 8f;
			autoBraking = true;
			autoRepath = true;
			autoTraverseOffMeshLink = true;
			updatePosition = true;
			updateRotation = true;
			radius = 0.5f;
			height = 2f;
			areaMask = NavMesh.AllAreas;
			avoidancePriority = 50;
			obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
		}

		public Vector3 destination
		{
			get { return destinationValue; }
			set { SetDestination(value); }
		}

		public bool hasPath { get; private set; }
		/// <summary>
		/// Never pending here, unlike Unity, where a requested path can still be computing for a
		/// frame or more.
		/// </summary>
		public bool pathPending { get { return false; } }
		public bool isPathStale { get { return false; } }
		public NavMeshPathStatus pathStatus { get { return NavMeshPathStatus.PathComplete; } }
		public Vector3 pathEndPosition { get { return hasPath ? destinationValue : transform.position; } }
		internal bool isStopped;
		public float stoppingDistance { get; set; }
		public Vector3 velocity { get; set; }

		public Vector3 desiredVelocity
		{
			get { return hasPath && !isStopped && remainingDistance > stoppingDistance ? (destinationValue - nextPosition).normalized * speed : Vector3.zero; }
		}

		public Vector3 steeringTarget { get { return hasPath ? destinationValue : transform.position; } }
		public float baseOffset { get; set; }
		public bool isOnOffMeshLink { get { return false; } }
		public OffMeshLinkData currentOffMeshLinkData { get { return new OffMeshLinkData(); } }
		public OffMeshLinkData nextOffMeshLinkData { get { return new OffMeshLinkData(); } }
		public bool autoTraverseOffMeshLink { get; set; }
		public bool autoBraking { get; set; }
		public bool autoRepath { get; set; }
		public int areaMask { get; set; }
		public float speed { get; set; }
		public float angularSpeed { get; set; }
		public float acceleration { get; set; }
		public bool updatePosition
		{
			get { return updatePositionValue; }
			set
			{
				if (value && !updatePositionValue)
				{
					nextPositionValue = null;
				}
				updatePositionValue = value;
			}
		}

		public bool updateRotation { get; set; }
		public float radius { get; set; }
		public float height { get; set; }
		public ObstacleAvoidanceType obstacleAvoidanceType { get; set; }
		public int avoidancePriority { get; set; }
		/// <summary>
		/// True whenever the agent is active and enabled, unlike Unity, which also needs the agent
		/// placed on a NavMesh.
		/// </summary>
		public bool isOnNavMesh { get { return isActiveAndEnabled; } }

		public float remainingDistance
		{
			get { return hasPath ? Vector3.Distance(nextPosition, destinationValue) : 0f; }
		}

		public Vector3 nextPosition
		{
			get { return nextPositionValue ?? transform.position; }
			set { nextPositionValue = value; }
		}

		public NavMeshPath path
		{
			get
			{
				var current = new NavMeshPath();
				if (hasPath)
				{
					current.set(transform.position, destinationValue);
				}
				return current;
			}
			set { SetPath(value); }
		}

		/// <summary>
		/// Always succeeds with a straight path, unlike Unity, which can return false, for instance
		/// when the agent is not on a NavMesh.
		/// </summary>
		public bool SetDestination(Vector3 target)
		{
			destinationValue = NavMesh.nearest(target);
			hasPath = true;
			return true;
		}

		public bool SetPath(NavMeshPath path)
		{
			if (path == null || path.corners.Length == 0)
			{
				ResetPath();
				return false;
			}
			return SetDestination(path.corners[path.corners.Length - 1]);
		}

		public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
		{
			path.set(transform.position, targetPosition);
			return true;
		}

		public void ResetPath() { hasPath = false; }
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }

		public bool Warp(Vector3 newPosition)
		{
			transform.position = newPosition;
			nextPositionValue = null;
			return true;
		}

		/// <summary>
		/// Adds the offset to the transform directly, unlike Unity, which keeps the move on the
		/// NavMesh.
		/// </summary>
		public void Move(Vector3 offset)
		{
			transform.position += offset;
			nextPositionValue = null;
		}

		/// <summary>
		/// A frame of the agent: its simulated position goes toward the destination, and the
		/// transform with it while updatePosition is on.
		/// </summary>
		internal void simulate(float deltaTime)
		{
			Vector3 from = nextPosition;
			Vector3 to = from;
			float left = Vector3.Distance(from, destinationValue) - stoppingDistance;
			if (hasPath && !isStopped && left > 0f)
			{
				to = Vector3.MoveTowards(from, destinationValue, Mathf.Min(speed * deltaTime, left));
			}
			velocity = deltaTime > 0f ? (to - from) / deltaTime : Vector3.zero;
			if (!updatePosition)
			{
				nextPositionValue = to;
				return;
			}
			transform.position = to;
			nextPositionValue = null;
			var heading = new Vector3(velocity.x, 0f, velocity.z);
			if (updateRotation && heading.sqrMagnitude > 1e-6f)
			{
				transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(heading), angularSpeed * deltaTime);
			}
		}

		public void ActivateCurrentOffMeshLink(bool activated) { }
		public void CompleteOffMeshLink() { }

		public bool FindClosestEdge(out NavMeshHit hit)
		{
			hit = new NavMeshHit { position = transform.position };
			return false;
		}

		public bool Raycast(Vector3 targetPosition, out NavMeshHit hit)
		{
			hit = new NavMeshHit { position = targetPosition };
			return false;
		}

		public bool SamplePathPosition(int areaMask, float maxDistance, out NavMeshHit hit)
		{
			hit = new NavMeshHit { position = transform.position };
			return false;
		}

		public void SetAreaCost(int areaIndex, float areaCost) { }
		/// <summary>
		/// Always 1, whatever SetAreaCost was given, since that call stores nothing here; Unity
		/// returns the cost set for the area.
		/// </summary>
		public float GetAreaCost(int areaIndex) { return 1f; }
	}

	public enum ObstacleAvoidanceType
	{
		NoObstacleAvoidance = 0,
		LowQualityObstacleAvoidance = 1,
		MedQualityObstacleAvoidance = 2,
		GoodQualityObstacleAvoidance = 3,
		HighQualityObstacleAvoidance = 4
	}
}
