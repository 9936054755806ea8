/*
 * Moves an actor's transform step by step toward a destination transform. ActorToDestination
 * computes each step's interpolated position and rotation, and the results are written straight
 * back to the transform, rotation first. OnUpdateWithReachedDestinationCheck finishes on arrival:
 * once IsAtFullPlaner reports true, it places the actor with SetToUsingPlaner, stops player
 * movement and runs the given callback. The overloads that take normalizedTime pass an animation
 * progress value through to the interpolation.
 */
using Beldetra.Common;
using System;
using UnityEngine;

namespace Beldetra.Player.Move
{
    public class AutoPlaceActorToDestination
    {
        private readonly ActorToDestination _actorToDestination;
        public readonly ActorTransformObject _theActor;
        public AutoPlaceActorToDestination(ActorTransformObject theActor, ActorToDestination actorToDestination)
        {
            _theActor = theActor;
            _actorToDestination = actorToDestination;

        }

        /// <summary>
        /// The callback runs on every call that finds the actor at the destination, so a caller
        /// that keeps calling after arrival will invoke it again.
        /// </summary>
        public void OnUpdateWithReachedDestinationCheck(float deltaTime, Transform destination, Action inPlaceAction)
        {
            if (_theActor.TheTransform.IsAtFullPlaner(destination))
            {
                _theActor.SetToUsingPlaner(destination);
                _theActor.StopPlayerMovement();
                inPlaceAction();
            }
            else {
                UpdateLerpRotation(destination, deltaTime);

                UpdateLerpPosition(destination, deltaTime);
            }


        }
        public void OnUpdate(float deltaTime, Transform destination, float normalizedTime)
        {

            UpdateLerpRotation(destination, deltaTime, normalizedTime);



            UpdateLerpPosition(destination, deltaTime, normalizedTime);
        }
        public void OnUpdate(float deltaTime, Transform destination)
        {

            UpdateLerpRotation(destination, deltaTime);



            UpdateLerpPosition(destination, deltaTime);
        }
        /// <summary>
        /// Uses the same arrival test as the checked update, so a caller can poll it separately.
        /// </summary>
        public bool ActorIsAt(Transform destination)
        {
            return _theActor.TheTransform.IsAtFullPlaner(destination);
        }
        public void UpdateLerpPosition(Transform destination, float deltaTime)
        {
            var result = _actorToDestination.GetCurrentLerpPosition(deltaTime, _theActor.TheTransform.position, destination.position);
            _theActor.TheTransform.position = result;
        }
        public void UpdateLerpRotation(Transform destination, float deltaTime)
        {
            // Besides both full rotations, the interpolation gets the planar forward vectors of
            // the actor and the destination.
            var result = _actorToDestination.GetCurrentLerpRotation(deltaTime, _theActor.TheTransform.rotation, destination.rotation,
               _theActor.TheTransform.GetPlanerForward(), destination.GetPlanerForward());
            _theActor.TheTransform.rotation = result;
        }

        public void UpdateLerpPosition(Transform destination, float deltaTime, float normalizedTime)
        {
            // Same as the two-argument version, but normalizedTime lets the position follow
            // animation progress as well as deltaTime.
            var result = _actorToDestination.GetCurrentLerpPosition(deltaTime, _theActor.TheTransform.position, destination.position, normalizedTime);
            _theActor.TheTransform.position = result;
        }
        public void UpdateLerpRotation(Transform destination, float deltaTime, float normalizedTime)
        {
            var result = _actorToDestination.GetCurrentLerpRotation(deltaTime, _theActor.TheTransform.rotation, destination.rotation,
               _theActor.TheTransform.GetPlanerForward(), destination.GetPlanerForward(), normalizedTime);
            _theActor.TheTransform.rotation = result;
        }
    }

}
