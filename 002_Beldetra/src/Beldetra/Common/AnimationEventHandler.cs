/*
 * Fires callbacks as an animator state plays. The runner iterator walks AnimatorEvents in list
 * order; for each one it waits until AnimatorReader reports a state time for TheLayer and
 * TheMachineState at or above the event's Time, then invokes its action. Nothing advances by
 * itself: each Update call moves the iterator one step, and Reset rebuilds it from the start. Init
 * binds Reset to the machine state's OnEnter and Update to its OnStay, so the layer, animator,
 * machine state and type must be set before Init.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calratec.Common;
using Calratec.Signals;
using UnityEngine;

namespace Beldetra.Common
{
	public class AnimationEventHandler
	{
		protected List<AnimatorEvent> TheAnimatorEvents = new List<AnimatorEvent>();

		protected Animator TheAnimator;
		protected AnimatorReader TheAnimatorReader;
		protected int TheLayer;
		/// <summary>
		/// Empty-named placeholder so GetNameHash works before SetMachineState is called.
		/// </summary>
		protected SignalStateMachineState TheMachineState = new SignalStateMachineState(string.Empty);
		protected IEnumerator TheRunner;
		protected SignalHandler TheSignalHandler;

		public enum EventType
		{
			AutoRemove,
			Continous
		}

		/// <summary>
		/// Leaves TheRunner null, so Update does nothing until Reset runs.
		/// </summary>
		public AnimationEventHandler()
		{
		}

		public AnimationEventHandler(Animator animator, int theLayer, params AnimatorEvent[] animatorEvents)
		{
			TheAnimatorEvents = animatorEvents.ToList();
			TheAnimatorReader = new AnimatorReader(animator);
			TheAnimator = animator;
			TheLayer = theLayer;

			Reset();
		}

		/// <summary>
		/// Defaults to AutoRemove, the enum's first value.
		/// </summary>
		EventType _eventType;
		public void SetType(EventType eventType)
		{
			_eventType = eventType;
		}

		/// <summary>
		/// Events are not sorted: with times 0.5 then 0.2, both fire in the same step once the
		/// state time reaches 0.5.
		/// </summary>
		protected IEnumerator runner()
		{
			foreach (var animatorEvent in TheAnimatorEvents)
			{
				while (TheAnimatorReader.GetStateTime(TheLayer, TheMachineState.GetNameHash()) <
				       animatorEvent.Time)
				{
					// Because MoveNext is called by hand rather than by Unity's coroutine
					// scheduler, the yielded object is ignored and just ends this step.
					yield return new WaitForEndOfFrame();
				}

				if (animatorEvent.TheAction != null)
				{
					animatorEvent.TheAction();
				}
			}
		}

		public void Add(AnimatorEvent animatorEvent)
		{
			TheAnimatorEvents.Add(animatorEvent);
		}

		public void Add(float time, System.Action action)
		{
			TheAnimatorEvents.Add(new AnimatorEvent {
				Time = time,
				TheAction = action,
			});
		}

		public void SetEvents(params AnimatorEvent[] animatorEvents)
		{
			// A runner already started keeps walking the old list; call Reset to use the new one.
			TheAnimatorEvents = animatorEvents.ToList();
		}

		public void Reset()
		{
			TheRunner = runner();
		}

		public void Update()
		{
			if (TheRunner != null)
			{
				TheRunner.MoveNext();
			}
		}

		public void SetAnimator(Animator animator)
		{
			TheAnimator = animator;
			TheAnimatorReader = new AnimatorReader(TheAnimator);
		}

		public void Set(int layer, Animator animator, SignalStateMachineState machineState)
		{
			SetAnimator(animator);
			SetLayer(layer);
			SetMachineState(machineState);
		}

		protected virtual void InitPost()
		{
			InitSignalHandler();
		}


		public virtual void Init()
		{
			InitPost();
		}

		public void SetLayer(int layer)
		{
			TheLayer = layer;
		}

		public void SetMachineState(SignalStateMachineState machineState)
		{
			TheMachineState = machineState;
		}

		void InitSignalHandler()
		{
			TheSignalHandler = new SignalHandler();

			// Entering the state restarts the event sequence, and each frame spent in it advances
			// the sequence.
			TheSignalHandler
				.Add(Reset).To(TheMachineState.OnEnter)
				.Add(Update).To(TheMachineState.OnStay);

			if (_eventType == EventType.AutoRemove)
			{
				// With AutoRemove, leaving the state unhooks everything, so events fire only
				// during the first visit after Init.
				TheSignalHandler.Add(TheSignalHandler.RemoveAll).To(TheMachineState.OnExit);
			}
		}
	}
}
