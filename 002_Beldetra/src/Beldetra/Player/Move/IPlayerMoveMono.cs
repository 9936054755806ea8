/*
 * Exposes the Unity side of player movement: the Animator, both hand transforms, the nav mesh
 * agent and its driver, the destination handler and item collector signals. It also carries flags
 * for stepping, turning, interruption, the intro, and sprinting during auto move.
 */
namespace Beldetra.Player.Move
{
    using Beldetra.ItemCollector;
    using UnityEngine;
    using UnityEngine.AI;

    public interface IPlayerMoveMono
    {
        bool AllowStep { get; }

        bool AllowTurn { get; }

        PlayerMove theTestPlayer { get; set; }

        PlayerDestinationHandler ThePlayerDestinationHandler { get; set; }

        Animator TheUnityAnimator { get; set; }

        Transform RightUnityHand { get; set; }

        Transform LeftUnityHand { get; set; }

        IEnglishAnimatorParams TheAnimatorParams { get; set; }

        NavMeshAgent GetNavMeshAgent();

        PlayerTransformObject GetPlayerTransformObject();

        PlayerMoveNavAgentDriver GetTheNavAgentDriver();

        /// <summary>
        /// Applies root motion and returns to the normal state in one call, unlike the plain
        /// ApplyRootMotion below.
        /// </summary>
        void ApplyRootMotionAndReturnToNormalState();

        void PutOnRubberGlove();

        void RemoveRubberGlove();

        void ApplyRootMotion();

        void EnableFootIK();

        void DisableFootIK();

        float MaxAutoMoveSpeed { get; set; }

        PlayerItemCollectorSignals ItemCollector { get; set; }

        bool InIntro { get; set; }

        bool CanBeInterrupted { get; }

        bool AllowSprintInAutoMove { get; set; }
    }
}
