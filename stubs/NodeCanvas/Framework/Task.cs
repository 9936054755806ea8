// Stands in for NodeCanvas.Framework's tasks: Task (agent, blackboard, info), ActionTask (runs with
// OnExecute/OnUpdate until EndAction) and ConditionTask (OnCheck, optionally inverted).
using System;
using UnityEngine;

namespace NodeCanvas.Framework
{
	[Serializable]
	public abstract class Task
	{
		[NonSerialized] Component _agent;
		[NonSerialized] IBlackboard _blackboard;

		public Component agent { get { return _agent; } }
		public IBlackboard blackboard { get { return _blackboard; } }

		/// <summary>
		/// What the task does, in words; the type name unless the task says.
		/// </summary>
		protected virtual string info { get { return GetType().Name; } }

		protected void set(Component agent, IBlackboard blackboard)
		{
			_agent = agent;
			if (!ReferenceEquals(_blackboard, blackboard) || blackboard == null)
			{
				_blackboard = blackboard;
				GraphCopier.BindParameters(this, blackboard);
			}
		}
	}

	[Serializable]
	public abstract class ActionTask : Task
	{
		[NonSerialized] Status _status = Status.Resting;

		public bool isRunning { get { return _status == Status.Running; } }

		/// <summary>
		/// Starts the action (OnExecute) when it isn't running, else steps it (OnUpdate); gives
		/// Running until EndAction, then Success or Failure once, after which it can start again.
		/// </summary>
		public Status ExecuteAction(Component agent, IBlackboard blackboard)
		{
			if (!isRunning)
			{
				set(agent, blackboard);
				_status = Status.Running;
				OnExecute();
			}
			else
			{
				OnUpdate();
			}
			if (isRunning)
			{
				return Status.Running;
			}
			Status result = _status;
			_status = Status.Resting;
			return result;
		}

		public void EndAction(bool success)
		{
			if (!isRunning)
			{
				return;
			}
			_status = success ? Status.Success : Status.Failure;
			OnStop();
		}

		protected virtual void OnExecute() { }
		protected virtual void OnUpdate() { }
		protected virtual void OnStop() { }
	}

	[Serializable]
	public abstract class ConditionTask : Task
	{
		public bool invert;

		/// <summary>
		/// OnCheck's answer, the other way round when invert is set.
		/// </summary>
		public bool CheckCondition(Component agent, IBlackboard blackboard)
		{
			set(agent, blackboard);
			return OnCheck() != invert;
		}

		protected virtual bool OnCheck() { return true; }
	}
}
