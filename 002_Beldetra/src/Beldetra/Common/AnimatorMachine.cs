/*
 * Turns the animator's current state into SignalStateMachine calls once per frame. Update reports
 * the current state hash, and its layer-0 state time; during a transition it reports both the
 * current and the next state. LateUpdate uses the inTransition flag to call StartTransition once
 * when a transition begins and EndTransition once when it ends. It then passes on the active hash,
 * which is the destination state while a transition runs.
 */
using System.Collections.Generic;
using Calratec.Common;
using Calratec.Signals;
using UnityEngine;

namespace Beldetra.Common
{
	//This machine is to read info from animator and send signal
	public class AnimatorMachine
	{
		public readonly AnimatorReader TheAnimatorReader;
		readonly SignalStateMachine _signalMachine;
		bool inTransition;

		public AnimatorMachine(Animator animator, List<SignalStateMachineState> signalStateList)
		{
			_signalMachine = new SignalStateMachine(signalStateList);
			TheAnimatorReader = new AnimatorReader(animator);
		}

		public void Update()
		{
			if (!TheAnimatorReader.isTransition())
			{
				int nowStateHash = TheAnimatorReader.GetNowStateHash();
				_signalMachine.Update(nowStateHash);
				// State time is always read from layer 0, whatever layer the hash came from.
				_signalMachine.Update(nowStateHash,
									TheAnimatorReader.GetStateTime(0, nowStateHash));
			}
			else
			{
				int nowStateHash = TheAnimatorReader.GetNowStateHash();
				int nextTransitionStateHash = TheAnimatorReader.GetNextTransitionStateHash();
				_signalMachine.UpdateTransition(nowStateHash, nextTransitionStateHash);
				_signalMachine.UpdateTransition(nowStateHash, nextTransitionStateHash,
											TheAnimatorReader.GetStateTime(0, nowStateHash));
			}
		}

		public void LateUpdate()
		{
			if (!TheAnimatorReader.isTransition())
			{
				if (inTransition)
				{
					// Runs only on the first non-transition frame after a transition.
					_signalMachine.EndTransition();
					inTransition = false;
				}

				_signalMachine.LateUpdate(TheAnimatorReader.GetNowStateHash());
			}
			else
			{
				if (!inTransition)
				{
					_signalMachine.StartTransition(TheAnimatorReader.GetNextTransitionStateHash());
					inTransition = true;
				}

				// While blending, the destination state is treated as the active one.
				_signalMachine.LateUpdate(TheAnimatorReader.GetNextTransitionStateHash());
			}
		}
	}
}
