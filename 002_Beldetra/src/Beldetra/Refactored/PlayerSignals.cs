/*
 * Shared player hub with one Signal per player event. It also holds replaceable delegates whose
 * defaults do nothing or report Normal until other code swaps them in.
 */
namespace Beldetra.Refactored
{
	using System;
	using BGLog = BGLogging.BGLog;
	using Calratec;
	using Calratec.InputManager;
	using strange.extensions.signal.impl;
	using UnityEngine;

	public class PlayerSignals
	{
		/// <summary>
		/// The default auto-move job yields nothing, so a coroutine run from it ends at once.
		/// </summary>
		public Func<Transform, System.Collections.IEnumerator> AutoMoveTask = (transform) => empty(transform);

		public Func<System.Collections.IEnumerator> AutoPositionTask = JobRunner.EmptyJob;

		public Signal CancelPlayerAutoMove = new Signal();

		public Signal ExitBike = new Signal();

		public Signal ExitChair = new Signal();

		public Signal ExitFridge = new Signal();

		public Signal ExitMapView = new Signal();

		public Signal ExitSofa = new Signal();

		public Signal ExitTreadmill = new Signal();

		public Signal ExitTube = new Signal();

		public Signal ExitRock = new Signal();

		/// <summary>
		/// PlayerStateMachine.OnConstruct replaces this with a delegate that returns its NextState.
		/// Before that, it always answers Normal.
		/// </summary>
		public Func<PlayerState> GetState = () => PlayerState.Normal;

		public Signal<ITwoAxisControl> Move = new Signal<ITwoAxisControl>();

		public Signal<Vector2> MoveNoCamera = new Signal<Vector2>();

		public Signal<Vector3> MoveToPosition = new Signal<Vector3>();

		public Signal<ITwoAxisControl> MoveTrip = new Signal<ITwoAxisControl>();

		public Signal Footstep = new Signal();

		public Signal<int> PlayIdleAudio = new Signal<int>();

		public Signal ReturnToRestingState = new Signal();

		public Signal ReturnToStandard = new Signal();

		public Signal RunDecrease = new Signal();

		public Signal RunIncrease = new Signal();

		public Signal<PlayerState> SetLevelState = new Signal<PlayerState>();

		/// <summary>
		/// PlayerStateMachine handles this by re-dispatching SetLevelState, setting the item group
		/// and recording the state.
		/// </summary>
		public Signal<PlayerState> SetState = new Signal<PlayerState>();

		public Signal<Vector3, Quaternion> SetTransform = new Signal<Vector3, Quaternion>();

		public Signal SlowSpeedDown = new Signal();

		public Signal StopMoving = new Signal();

		public Signal StopMovingAndResetPath = new Signal();

		public Signal ApplyRootMotionAndReturnToNormal = new Signal();

		public Signal InteractTutorialTurn = new Signal();

		/// <summary>
		/// Empty iterator: yield break makes MoveNext return false on the first call.
		/// </summary>
		private static System.Collections.IEnumerator empty(Transform transform)
		{
			yield break;
		}
	}
}
