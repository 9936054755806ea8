using Beldetra.ItemCollector;
using UnityEngine;
using UnityEngine.AI;

namespace Beldetra.Player.Move
{
	public class FakePlayerMoveMono : IPlayerMoveMono
	{
		public bool AllowStep
		{
			get
			{
				return false;
			}
		}

		public bool AllowTurn
		{
			get
			{
				return false;
			}
		}

		public PlayerMove theTestPlayer { get; set; }

		public PlayerDestinationHandler ThePlayerDestinationHandler { get; set; }

		public Animator TheUnityAnimator { get; set; }

		public Transform RightUnityHand { get; set; }

		public Transform LeftUnityHand { get; set; }

		public IEnglishAnimatorParams TheAnimatorParams { get; set; }

		/// <summary>
		/// All three component getters return null, so callers that use the result need a null
		/// check first.
		/// </summary>
		public NavMeshAgent GetNavMeshAgent()
		{
			return null;
		}

		public PlayerTransformObject GetPlayerTransformObject()
		{
			return null;
		}

		public PlayerMoveNavAgentDriver GetTheNavAgentDriver()
		{
			return null;
		}

		public void ApplyRootMotionAndReturnToNormalState()
		{
		}

		public void PutOnRubberGlove()
		{
		}

		public void RemoveRubberGlove()
		{
		}

		public void ApplyRootMotion()
		{
		}

		public void EnableFootIK()
		{
		}

		public void DisableFootIK()
		{
		}

		public float MaxAutoMoveSpeed { get; set; }

		public PlayerItemCollectorSignals ItemCollector { get; set; }

		public bool InIntro { get; set; }

		public bool CanBeInterrupted
		{
			get
			{
				return false;
			}
		}

		public bool AllowSprintInAutoMove { get; set; }
	}
}
