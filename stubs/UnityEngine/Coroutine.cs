// Stands in for the engine's coroutine types: Coroutine, YieldInstruction and the waits a coroutine
// yields, resumed by the stand-in's player loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal float resumeAt;
		internal int yieldFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current { get { return null; } }

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public virtual void Reset()
		{
		}
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly float waitUntil;

		public WaitForSecondsRealtime(float time)
		{
			waitUntil = Time.realtimeSinceStartup + time;
		}

		public override bool keepWaiting { get { return Time.realtimeSinceStartup < waitUntil; } }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;

		public WaitUntil(Func<bool> predicate)
		{
			this.predicate = predicate;
		}

		public override bool keepWaiting { get { return !predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;

		public WaitWhile(Func<bool> predicate)
		{
			this.predicate = predicate;
		}

		public override bool keepWaiting { get { return predicate(); } }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal Action<AsyncOperation> activate;
		internal bool readyToActivate;

		public bool isDone { get; internal set; }

		public float progress { get; internal set; }

		public int priority { get; set; }

		public bool allowSceneActivation { get; set; }

		/// <summary>
		/// Here a handler added after complete() has run is never called. In Unity, a handler added
		/// to an operation that is already done is called at once.
		/// </summary>
		public event Action<AsyncOperation> completed;

		public AsyncOperation()
		{
			allowSceneActivation = true;
		}

		internal void complete()
		{
			isDone = true;
			progress = 1f;
			if (completed != null)
			{
				completed(this);
			}
		}
	}
}
