/*
 * Tracks the target of an actor's NavMeshAgent and answers arrival checks. Init must run first: it
 * stores the actor transform, creates a destination object, and can add a world destination child
 * that the Vector3 overloads and DestinationLookAt need. SetDestination always stores the target
 * but forwards it to the agent only while the agent is enabled. _destinationHasBeenSet records
 * whether the target was forwarded, and TryToSetDestinationAgain resends the stored target.
 * TheNavMeshAgent is a public field that callers must assign.
 */
using UnityEngine;
using UnityEngine.AI;

using Beldetra.Common;
using Calratec.ValueObjects;
using Calratec.Extensions;

namespace Beldetra.Player.Move
{
    public class ActorDestinationHandler
    {
        /// <summary>
        /// Arrival threshold in world units for the parameterless checks: the remaining distance
        /// must be under 0.2.
        /// </summary>
        public const float MIN_REMAINING_DISTANCE = 0.2f;		
        public NavMeshAgent TheNavMeshAgent;
        public Transform WorldUnityDestination;
        public NavAgentDriver TheNavAgentDriver { get; set; }

        public Transform Destination { get;  private set; }

        private Transform _actorTransform;

        public bool _destinationHasBeenSet = false;
		
        public void Init(Transform actorTransform, bool addWorldDestination = false) {

            _actorTransform = actorTransform;

			// This unparented object is only the initial Destination. Any SetDestination call
			// replaces the reference with the transform passed in.
			var go = new GameObject("<" + _actorTransform.name + " Destination>");
			Destination = go.transform;

            if (addWorldDestination) {
    			
                // Parented to the actor, so it moves with the actor until it is repositioned.
                GameObject inworld = new GameObject ( "<World EncounterDestination>" );
                inworld.transform.parent = _actorTransform;
                WorldUnityDestination = inworld.transform;

            } 
		}

        public void DestinationLookAt(Transform transformToLookAt) {

            WorldUnityDestination.LookAt(transformToLookAt, Vector3.up);	
        }

        public Axis GetActorsNextAxisDirection() {
            
            // steeringTarget is the next corner on the agent's path. The offset to it is passed
            // through GetPlaner before it becomes an Axis.
            var val = TheNavMeshAgent.steeringTarget - _actorTransform.position;
            
            return new Axis(val.GetPlaner());
        }

            
		
        public bool IsNavAgentWithinDistance() {
            // Without a path this returns false, even at the goal. The OrDoesntHavePath variants
            // treat that case as arrived.
            return TheNavMeshAgent.hasPath && TheNavMeshAgent.remainingDistance < MIN_REMAINING_DISTANCE;
        }


        public bool IsNavAgentWithinDistanceOrDoesntHavePath() {
            return IsNavAgentWithinDistance() || ! TheNavMeshAgent.hasPath;
        }

        public bool IsNavAgentWithinDistance(float minDistance) {
            return TheNavMeshAgent.hasPath && TheNavMeshAgent.remainingDistance < minDistance;
        }
		
        public bool IsNavAgentWithinDistanceOrDoesntHavePath(float minDistance) {
            return IsNavAgentWithinDistance(minDistance) || ! TheNavMeshAgent.hasPath;
        }

        public void TryToSetDestinationAgain() {
            // This isnt very pretty but it works
            if (Destination != null) {
                SetDestination(Destination);
            }
        }

		public void SetDestination(Transform destination) {

            // Cleared first so the flag is true only when the agent actually received this
            // destination.
            _destinationHasBeenSet = false;

			// Destination Dispaly
			SetDestinationDisplay(destination);

			// Destination

			Destination = destination;

            // A disabled agent is skipped, but Destination is already stored, so
            // TryToSetDestinationAgain can send it once the agent is enabled.
            if (TheNavMeshAgent.enabled) {

                _destinationHasBeenSet = true;
				TheNavMeshAgent.SetDestination(Destination.position);
			}
		}

        public void SetDestination(Vector3 position) {
            // Needs WorldUnityDestination, which exists only after Init(..., true).
            WorldUnityDestination.position = position; 
            
			SetDestination(WorldUnityDestination);
        }

        public void SetDestination(Vector3 position, Quaternion rotation) {

            WorldUnityDestination.position = position;
            WorldUnityDestination.rotation = rotation;
			
			SetDestination(WorldUnityDestination);
		}

        public void SetDestinationDisplay(Transform destination) {

            Vector3 pos = destination.position;
			
            // Skipped when no world destination exists. When the destination passed in is the
            // world destination itself, its pose is copied onto itself.
            if ( WorldUnityDestination != null) {

                WorldUnityDestination.position = pos;
                WorldUnityDestination.rotation = destination.rotation;
            }
            
		}

		
    }
}
