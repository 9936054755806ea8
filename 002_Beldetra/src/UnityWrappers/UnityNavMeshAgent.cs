/*
 * Wraps one Unity NavMeshAgent behind IUnityNavMeshAgent so that other code can drive navigation
 * through the interface instead of the engine component. Instances come only from CreateInstance,
 * either directly or through the ToUnity extension at the bottom. Every property and method
 * forwards straight to the agent held in _theNavMeshAgent at the moment of the call, and the
 * wrapper keeps no other state. Paths, the transform and the game object are converted to their
 * wrapper interfaces on the way out, and paths are unwrapped on the way in. Component lookups and
 * NavMeshHit results pass through as raw Unity types.
 */
using System;
using UnityEngine.AI;
namespace UnityWrappers
{
    public class UnityNavMeshAgent : IUnityNavMeshAgent
    {
        /// <summary>
        /// The one engine agent this wrapper stands for. Every member below reads it at call time
        /// and caches none of its values, so changes made to the agent elsewhere show up at once.
        /// </summary>
        private NavMeshAgent _theNavMeshAgent;

        /// <summary>
        /// Private so that callers go through CreateInstance, which screens out null and destroyed
        /// agents before any wrapper exists.
        /// </summary>
        private UnityNavMeshAgent(NavMeshAgent theNavMeshAgent)
        {
            TheNavMeshAgent = theNavMeshAgent;
        }

        /// <summary>
        /// Exposes the wrapped agent so that other wrappers can unwrap it, as the path members here
        /// do with TheNavMeshPath. Assigning a different agent redirects every later call on this
        /// wrapper. Assigning null makes the next forwarded member throw NullReferenceException,
        /// because members dereference the field without a check.
        /// </summary>
        public NavMeshAgent TheNavMeshAgent
        {
            get
            {
                return _theNavMeshAgent;
            }

            set
            {
                _theNavMeshAgent = value;
            }
        }

        /// <summary>
        /// Returns null rather than a wrapper around nothing, so callers test the wrapper itself
        /// for null. == uses UnityEngine.Object's overloaded equality. Because of that, an agent
        /// whose component has already been destroyed also counts as null and yields no wrapper.
        /// </summary>
        public static IUnityNavMeshAgent CreateInstance(NavMeshAgent theNavMeshAgent)
        {
            return theNavMeshAgent == null ? null : new UnityNavMeshAgent(theNavMeshAgent);
        }

        /// <summary>
        /// Plain pass-throughs start here: each getter and setter below reads or writes the agent
        /// property of the same name with no conversion or validation, so range rules and side
        /// effects are the engine's.
        /// </summary>
        public UnityEngine.Vector3 destination
        {
            get
            {
                return _theNavMeshAgent.destination;
            }

            set
            {
                _theNavMeshAgent.destination = value;
            }
        }

        public float stoppingDistance
        {
            get
            {
                return _theNavMeshAgent.stoppingDistance;
            }

            set
            {
                _theNavMeshAgent.stoppingDistance = value;
            }
        }

        public UnityEngine.Vector3 velocity
        {
            get
            {
                return _theNavMeshAgent.velocity;
            }

            set
            {
                _theNavMeshAgent.velocity = value;
            }
        }

        public UnityEngine.Vector3 nextPosition
        {
            get
            {
                return _theNavMeshAgent.nextPosition;
            }

            set
            {
                _theNavMeshAgent.nextPosition = value;
            }
        }

        /// <summary>
        /// Read-only here as on the agent itself; the wrapper offers no setter for values that the
        /// agent derives.
        /// </summary>
        public UnityEngine.Vector3 steeringTarget
        {
            get
            {
                return _theNavMeshAgent.steeringTarget;
            }
        }

        public UnityEngine.Vector3 desiredVelocity
        {
            get
            {
                return _theNavMeshAgent.desiredVelocity;
            }
        }

        public float remainingDistance
        {
            get
            {
                return _theNavMeshAgent.remainingDistance;
            }
        }

        public float baseOffset
        {
            get
            {
                return _theNavMeshAgent.baseOffset;
            }

            set
            {
                _theNavMeshAgent.baseOffset = value;
            }
        }

        public bool isOnOffMeshLink
        {
            get
            {
                return _theNavMeshAgent.isOnOffMeshLink;
            }
        }

        /// <summary>
        /// OffMeshLinkData is a struct, so the caller gets a copy taken at the time of the read and
        /// later link changes don't reach it.
        /// </summary>
        public OffMeshLinkData currentOffMeshLinkData
        {
            get
            {
                return _theNavMeshAgent.currentOffMeshLinkData;
            }
        }

        public OffMeshLinkData nextOffMeshLinkData
        {
            get
            {
                return _theNavMeshAgent.nextOffMeshLinkData;
            }
        }

        public bool autoTraverseOffMeshLink
        {
            get
            {
                return _theNavMeshAgent.autoTraverseOffMeshLink;
            }

            set
            {
                _theNavMeshAgent.autoTraverseOffMeshLink = value;
            }
        }

        public bool autoBraking
        {
            get
            {
                return _theNavMeshAgent.autoBraking;
            }

            set
            {
                _theNavMeshAgent.autoBraking = value;
            }
        }

        public bool autoRepath
        {
            get
            {
                return _theNavMeshAgent.autoRepath;
            }

            set
            {
                _theNavMeshAgent.autoRepath = value;
            }
        }

        public bool hasPath
        {
            get
            {
                return _theNavMeshAgent.hasPath;
            }
        }

        public bool pathPending
        {
            get
            {
                return _theNavMeshAgent.pathPending;
            }
        }

        public bool isPathStale
        {
            get
            {
                return _theNavMeshAgent.isPathStale;
            }
        }

        public NavMeshPathStatus pathStatus
        {
            get
            {
                return _theNavMeshAgent.pathStatus;
            }
        }

        public UnityEngine.Vector3 pathEndPosition
        {
            get
            {
                return _theNavMeshAgent.pathEndPosition;
            }
        }

        /// <summary>
        /// Each read wraps the agent's result through ToUnity, which builds a new wrapper each
        /// time, so two reads give different wrapper objects unless the result is null; compare
        /// corners or status, not references.
        /// </summary>
        public IUnityNavMeshPath path
        {
            get
            {
                return _theNavMeshAgent.path.ToUnity();
            }

            // The wrapper is unwrapped through TheNavMeshPath, so value must not be null; a null
            // wrapper throws here before the agent is reached.
            set
            {
                _theNavMeshAgent.path = value.TheNavMeshPath;
            }
        }

        /// <summary>
        /// A bitmask with one bit per navigation area. For example, 5 (binary 101, bits 0 and 2)
        /// allows areas 0 and 2 and excludes the rest.
        /// </summary>
        public int areaMask
        {
            get
            {
                return _theNavMeshAgent.areaMask;
            }

            set
            {
                _theNavMeshAgent.areaMask = value;
            }
        }

        public float speed
        {
            get
            {
                return _theNavMeshAgent.speed;
            }

            set
            {
                _theNavMeshAgent.speed = value;
            }
        }

        public float angularSpeed
        {
            get
            {
                return _theNavMeshAgent.angularSpeed;
            }

            set
            {
                _theNavMeshAgent.angularSpeed = value;
            }
        }

        public float acceleration
        {
            get
            {
                return _theNavMeshAgent.acceleration;
            }

            set
            {
                _theNavMeshAgent.acceleration = value;
            }
        }

        public bool updatePosition
        {
            get
            {
                return _theNavMeshAgent.updatePosition;
            }

            set
            {
                _theNavMeshAgent.updatePosition = value;
            }
        }

        public bool updateRotation
        {
            get
            {
                return _theNavMeshAgent.updateRotation;
            }

            set
            {
                _theNavMeshAgent.updateRotation = value;
            }
        }

        public float radius
        {
            get
            {
                return _theNavMeshAgent.radius;
            }

            set
            {
                _theNavMeshAgent.radius = value;
            }
        }

        public float height
        {
            get
            {
                return _theNavMeshAgent.height;
            }

            set
            {
                _theNavMeshAgent.height = value;
            }
        }

        public ObstacleAvoidanceType obstacleAvoidanceType
        {
            get
            {
                return _theNavMeshAgent.obstacleAvoidanceType;
            }

            set
            {
                _theNavMeshAgent.obstacleAvoidanceType = value;
            }
        }

        public int avoidancePriority
        {
            get
            {
                return _theNavMeshAgent.avoidancePriority;
            }

            set
            {
                _theNavMeshAgent.avoidancePriority = value;
            }
        }

        public bool isOnNavMesh
        {
            get
            {
                return _theNavMeshAgent.isOnNavMesh;
            }
        }

        public bool enabled
        {
            get
            {
                return _theNavMeshAgent.enabled;
            }

            set
            {
                _theNavMeshAgent.enabled = value;
            }
        }

        public bool isActiveAndEnabled
        {
            get
            {
                return _theNavMeshAgent.isActiveAndEnabled;
            }
        }

        /// <summary>
        /// The Transform goes through its own ToUnity extension on every read, so callers stay on
        /// IUnityTransform rather than the engine type.
        /// </summary>
        public IUnityTransform transform
        {
            get
            {
                return _theNavMeshAgent.transform.ToUnity();
            }
        }

        public IUnityGameObject gameObject
        {
            get
            {
                return _theNavMeshAgent.gameObject.ToUnity();
            }
        }

        /// <summary>
        /// The tag belongs to the agent's game object, so setting it here also changes what
        /// CompareTag sees on any other component of that object.
        /// </summary>
        public string tag
        {
            get
            {
                return _theNavMeshAgent.tag;
            }

            set
            {
                _theNavMeshAgent.tag = value;
            }
        }

        public string name
        {
            get
            {
                return _theNavMeshAgent.name;
            }

            set
            {
                _theNavMeshAgent.name = value;
            }
        }

        public UnityEngine.HideFlags hideFlags
        {
            get
            {
                return _theNavMeshAgent.hideFlags;
            }

            set
            {
                _theNavMeshAgent.hideFlags = value;
            }
        }

        /// <summary>
        /// Returns the agent's own success flag unchanged; the path itself may still be under
        /// computation afterwards, which pathPending reports.
        /// </summary>
        public bool SetDestination(UnityEngine.Vector3 target)
        {
            return _theNavMeshAgent.SetDestination(target);
        }

        public void ActivateCurrentOffMeshLink(bool activated)
        {
            _theNavMeshAgent.ActivateCurrentOffMeshLink(activated);
        }

        public void CompleteOffMeshLink()
        {
            _theNavMeshAgent.CompleteOffMeshLink();
        }

        /// <summary>
        /// Moves the agent straight to newPosition; the bool is the agent's own result, passed back
        /// without interpretation.
        /// </summary>
        public bool Warp(UnityEngine.Vector3 newPosition)
        {
            return _theNavMeshAgent.Warp(newPosition);
        }

        public void Move(UnityEngine.Vector3 offset)
        {
            _theNavMeshAgent.Move(offset);
        }

        public void Stop()
        {
            _theNavMeshAgent.Stop();
        }

        public void Resume()
        {
            _theNavMeshAgent.Resume();
        }

        public void ResetPath()
        {
            _theNavMeshAgent.ResetPath();
        }

        /// <summary>
        /// Unwraps the argument in the same way as the path setter, so path must be non-null; the
        /// bool is the agent's own result.
        /// </summary>
        public bool SetPath(IUnityNavMeshPath path)
        {
            return _theNavMeshAgent.SetPath(path.TheNavMeshPath);
        }

        /// <summary>
        /// NavMeshHit is handed out unwrapped, and the out parameter is the same variable the agent
        /// fills in.
        /// </summary>
        public bool FindClosestEdge(out NavMeshHit hit)
        {
            return _theNavMeshAgent.FindClosestEdge(out hit);
        }

        public bool Raycast(UnityEngine.Vector3 targetPosition, out NavMeshHit hit)
        {
            return _theNavMeshAgent.Raycast(targetPosition, out hit);
        }

        /// <summary>
        /// The caller's wrapper is unwrapped and its engine path is the one filled in, so after a
        /// true result the same wrapper's corners and status describe the new path; no new wrapper
        /// is made.
        /// </summary>
        public bool CalculatePath(UnityEngine.Vector3 targetPosition, IUnityNavMeshPath path)
        {
            return _theNavMeshAgent.CalculatePath(targetPosition, path.TheNavMeshPath);
        }

        /// <summary>
        /// The areaMask parameter shadows the property of the same name, so the caller's value goes
        /// to the engine, not the agent's current areaMask.
        /// </summary>
        public bool SamplePathPosition(int areaMask, float maxDistance, out NavMeshHit hit)
        {
            return _theNavMeshAgent.SamplePathPosition(areaMask, maxDistance, out hit);
        }

        /// <summary>
        /// Costs are set per agent and keyed by area index; GetAreaCost reads back the same table
        /// for this agent.
        /// </summary>
        public void SetAreaCost(int areaIndex, float areaCost)
        {
            _theNavMeshAgent.SetAreaCost(areaIndex, areaCost);
        }

        public float GetAreaCost(int areaIndex)
        {
            return _theNavMeshAgent.GetAreaCost(areaIndex);
        }

        /// <summary>
        /// Component lookups return raw UnityEngine.Component values rather than wrappers, unlike
        /// transform and gameObject, so callers wrap results themselves if they need the interface.
        /// </summary>
        public UnityEngine.Component GetComponent(Type type)
        {
            return _theNavMeshAgent.GetComponent(type);
        }

        /// <summary>
        /// Looks the component up by type name instead of by Type; the string passes through
        /// untouched.
        /// </summary>
        public UnityEngine.Component GetComponent(string type)
        {
            return _theNavMeshAgent.GetComponent(type);
        }

        public UnityEngine.Component GetComponentInChildren(Type t)
        {
            return _theNavMeshAgent.GetComponentInChildren(t);
        }

        /// <summary>
        /// This overload has no includeInactive argument, so the engine overload's own behavior
        /// applies; the wrapper picks no value for it.
        /// </summary>
        public UnityEngine.Component[] GetComponentsInChildren(Type t)
        {
            return _theNavMeshAgent.GetComponentsInChildren(t);
        }

        public UnityEngine.Component[] GetComponentsInChildren(Type t, bool includeInactive)
        {
            return _theNavMeshAgent.GetComponentsInChildren(t, includeInactive);
        }

        public UnityEngine.Component GetComponentInParent(Type t)
        {
            return _theNavMeshAgent.GetComponentInParent(t);
        }

        public UnityEngine.Component[] GetComponentsInParent(Type t)
        {
            return _theNavMeshAgent.GetComponentsInParent(t);
        }

        public UnityEngine.Component[] GetComponentsInParent(Type t, bool includeInactive)
        {
            return _theNavMeshAgent.GetComponentsInParent(t, includeInactive);
        }

        public UnityEngine.Component[] GetComponents(Type type)
        {
            return _theNavMeshAgent.GetComponents(type);
        }

        public bool CompareTag(string tag)
        {
            return _theNavMeshAgent.CompareTag(tag);
        }

        /// <summary>
        /// Each SendMessageUpwards, SendMessage and BroadcastMessage overload maps one to one onto
        /// the matching engine overload, so an omitted value or options argument behaves exactly as
        /// that engine overload does.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value, UnityEngine.SendMessageOptions options)
        {
            _theNavMeshAgent.SendMessageUpwards(methodName, value, options);
        }

        public void SendMessageUpwards(string methodName, object value)
        {
            _theNavMeshAgent.SendMessageUpwards(methodName, value);
        }

        public void SendMessageUpwards(string methodName)
        {
            _theNavMeshAgent.SendMessageUpwards(methodName);
        }

        public void SendMessageUpwards(string methodName, UnityEngine.SendMessageOptions options)
        {
            _theNavMeshAgent.SendMessageUpwards(methodName, options);
        }

        public void SendMessage(string methodName, object value, UnityEngine.SendMessageOptions options)
        {
            _theNavMeshAgent.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, object value)
        {
            _theNavMeshAgent.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName)
        {
            _theNavMeshAgent.SendMessage(methodName);
        }

        public void SendMessage(string methodName, UnityEngine.SendMessageOptions options)
        {
            _theNavMeshAgent.SendMessage(methodName, options);
        }

        public void BroadcastMessage(string methodName, object parameter, UnityEngine.SendMessageOptions options)
        {
            _theNavMeshAgent.BroadcastMessage(methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            _theNavMeshAgent.BroadcastMessage(methodName, parameter);
        }

        public void BroadcastMessage(string methodName)
        {
            _theNavMeshAgent.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, UnityEngine.SendMessageOptions options)
        {
            _theNavMeshAgent.BroadcastMessage(methodName, options);
        }

        /// <summary>
        /// Forwards to the wrapped agent, so two wrappers around the same agent report the same ID
        /// even though they are different objects; use this, not reference equality, to tell agents
        /// apart.
        /// </summary>
        public int GetInstanceID()
        {
            return _theNavMeshAgent.GetInstanceID();
        }
    }

    /// <summary>
    /// Lets engine code write agent.ToUnity() instead of calling CreateInstance, which keeps the
    /// null-for-null rule in one place.
    /// </summary>
    public static class UnityNavMeshAgentExtension
    {
        public static IUnityNavMeshAgent ToUnity(this NavMeshAgent theNavMeshAgent)
        {
            return UnityNavMeshAgent.CreateInstance(theNavMeshAgent);
        }
    }
}
