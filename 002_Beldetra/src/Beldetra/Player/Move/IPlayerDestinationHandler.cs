/*
 * Sets and queries where the player is heading, given as a Transform, a position, or a position
 * with rotation. It reports whether the navigation agent is within distance or has no path, with
 * an optional minimum distance from the caller.
 */
namespace Beldetra.Player.Move
{
    using Calratec.ValueObjects;
    using UnityEngine;

    public interface IPlayerDestinationHandler
    {
        Transform Destination { get; }

        Axis GetActorsNextAxisDirection();

        bool IsNavAgentWithinDistance();

        bool IsNavAgentWithinDistanceOrDoesntHavePath();

        bool IsNavAgentWithinDistanceOrDoesntHavePath(float minDistance);

        void SetDestination(Transform destination);

        void SetDestination(Vector3 position);

        void SetDestination(Vector3 position, Quaternion rotation);

        void SetDestinationDisplay(Transform destination);
    }
}
