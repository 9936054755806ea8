// Stands in for the engine's player loop: it keeps every live object, calls the MonoBehaviour messages
// as the engine orders them, resumes coroutines, runs Invokes and destroys objects at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class PlayerLoop
	{
		const BindingFlags AllInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		class Invocation
		{
			public MonoBehaviour owner;
			public string methodName;
			public float at;
			public float repeatRate;
		}

		static readonly List<GameObject> gameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		static List<MonoBehaviour> deferredAwake;

		internal static readonly List<Exception> exceptions = new List<Exception>();

		public static void Reset()
		{
			foreach (GameObject go in gameObjects.ToList())
			{
				go.isDestroyed = true;
				go.components.ForEach(c => c.isDestroyed = true);
			}
			gameObjects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			invocations.Clear();
			toDestroy.Clear();
			exceptions.Clear();
			deferredAwake = null;
		}

		public static void Register(GameObject go)
		{
			gameObjects.Add(go);
		}

		public static void Unregister(GameObject go)
		{
			gameObjects.Remove(go);
		}

		public static IEnumerable<GameObject> AllGameObjects()
		{
			return gameObjects.Where(g => !g.isDestroyed).ToList();
		}

		public static IEnumerable<GameObject> Roots()
		{
			return AllGameObjects().Where(g => g.transform.parent == null);
		}

		public static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
		{
			if (type == typeof(GameObject))
			{
				return AllGameObjects().Where(g => includeInactive || g.activeInHierarchy).Cast<Object>().ToList();
			}
			return AllGameObjects()
				.Where(g => includeInactive || g.activeInHierarchy)
				.SelectMany(g => g.components)
				.Where(c => !c.isDestroyed && type.IsInstanceOfType(c))
				.Cast<Object>()
				.ToList();
		}

		public static IEnumerable<MonoBehaviour> BehavioursIn(GameObject go)
		{
			return go.GetComponentsInChildren<MonoBehaviour>(true);
		}

		public static void BeginDeferringAwake()
		{
			deferredAwake = new List<MonoBehaviour>();
		}

		public static void EndDeferringAwake()
		{
			List<MonoBehaviour> pending = deferredAwake;
			deferredAwake = null;
			foreach (MonoBehaviour behaviour in pending)
			{
				if (!behaviour.awoken && !behaviour.isDestroyed && behaviour.gameObject.activeInHierarchy)
				{
					awaken(behaviour);
				}
			}
		}

		public static void Added(Component component)
		{
			var behaviour = component as MonoBehaviour;
			if (behaviour == null)
			{
				return;
			}
			behaviours.Add(behaviour);
			if (deferredAwake != null)
			{
				deferredAwake.Add(behaviour);
			}
			else if (behaviour.gameObject.activeInHierarchy)
			{
				awaken(behaviour);
			}
		}

		public static void Awaken(GameObject go)
		{
			foreach (MonoBehaviour behaviour in BehavioursIn(go).Where(b => !b.awoken && b.gameObject.activeInHierarchy).ToList())
			{
				if (deferredAwake != null)
				{
					deferredAwake.Add(behaviour);
				}
				else
				{
					awaken(behaviour);
				}
			}
		}

		static void awaken(MonoBehaviour behaviour)
		{
			behaviour.awoken = true;
			Send(behaviour, "Awake");
			if (!behaviour.isDestroyed && behaviour.isActiveAndEnabled && !behaviour.enableNotified)
			{
				behaviour.enableNotified = true;
				Send(behaviour, "OnEnable");
			}
		}

		public static void ActiveChanged(GameObject go, List<MonoBehaviour> activeBefore)
		{
			List<MonoBehaviour> all = BehavioursIn(go).ToList();
			foreach (MonoBehaviour behaviour in activeBefore.Where(b => !b.gameObject.activeInHierarchy))
			{
				StopCoroutines(behaviour, c => true);
				if (behaviour.enableNotified)
				{
					behaviour.enableNotified = false;
					Send(behaviour, "OnDisable");
				}
			}
			foreach (MonoBehaviour behaviour in all.Where(b => !activeBefore.Contains(b) && !b.isDestroyed && b.gameObject.activeInHierarchy))
			{
				if (!behaviour.awoken)
				{
					if (deferredAwake != null)
					{
						deferredAwake.Add(behaviour);
					}
					else
					{
						awaken(behaviour);
					}
				}
				else if (behaviour.enabled && !behaviour.enableNotified)
				{
					behaviour.enableNotified = true;
					Send(behaviour, "OnEnable");
				}
			}
		}

		public static void EnabledChanged(Behaviour changed)
		{
			var behaviour = changed as MonoBehaviour;
			if (behaviour == null || !behaviour.awoken || behaviour.gameObject == null || !behaviour.gameObject.activeInHierarchy)
			{
				return;
			}
			if (behaviour.enabled && !behaviour.enableNotified)
			{
				behaviour.enableNotified = true;
				Send(behaviour, "OnEnable");
			}
			else if (!behaviour.enabled && behaviour.enableNotified)
			{
				behaviour.enableNotified = false;
				Send(behaviour, "OnDisable");
			}
		}

		/// <summary>
		/// A behaviour of an object going: it is disabled before any component of the object goes.
		/// </summary>
		public static void Disabling(Component component)
		{
			var behaviour = component as MonoBehaviour;
			if (behaviour != null && behaviour.enableNotified)
			{
				behaviour.enableNotified = false;
				Send(behaviour, "OnDisable");
			}
		}

		public static void Removing(Component component)
		{
			var behaviour = component as MonoBehaviour;
			if (behaviour == null)
			{
				return;
			}
			Disabling(behaviour);
			if (behaviour.awoken)
			{
				Send(behaviour, "OnDestroy");
			}
			StopCoroutines(behaviour, c => true);
			CancelInvoke(behaviour, null);
			behaviours.Remove(behaviour);
		}

		public static void ScheduleDestroy(Object obj, float delay)
		{
			toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		public static MethodInfo FindMessage(Type type, string methodName, object value)
		{
			string key = type.FullName + ":" + methodName + ":" + (value == null ? "" : value.GetType().FullName);
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				MethodInfo[] candidates = t.GetMethods(AllInstance).Where(m => m.Name == methodName && !m.IsGenericMethodDefinition).ToArray();
				found = candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
					?? candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && value == null && !m.GetParameters()[0].ParameterType.IsValueType)
					?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
			}
			methodCache[key] = found;
			return found;
		}

		public static object Call(Object behaviour, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				report(e.InnerException ?? e);
			}
			catch (Exception e)
			{
				report(e);
			}
			return null;
		}

		internal static void report(Exception e)
		{
			exceptions.Add(e);
			Debug.LogException(e);
		}

		public static void Send(Object target, string message)
		{
			MethodInfo method = FindMessage(target.GetType(), message, null);
			if (method == null || method.GetParameters().Length != 0)
			{
				return;
			}
			object result = Call(target, method, null);
			var routine = result as IEnumerator;
			var behaviour = target as MonoBehaviour;
			if (routine != null && behaviour != null && !behaviour.isDestroyed)
			{
				StartCoroutine(behaviour, routine, null);
			}
		}

		public static void Broadcast(string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToList())
			{
				if (!behaviour.isDestroyed && behaviour.gameObject.activeInHierarchy)
				{
					Send(behaviour, message);
				}
			}
		}

		public static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null)
			{
				throw new NullReferenceException("routine is null");
			}
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError(string.Format("Coroutine couldn't be started because the the game object '{0}' is inactive!", owner.name));
				return null;
			}
			var coroutine = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			coroutine.stack.Push(routine);
			coroutines.Add(coroutine);
			advance(coroutine);
			return coroutine;
		}

		public static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine coroutine in coroutines.Where(c => c.owner == (object)owner && which(c)).ToList())
			{
				coroutine.done = true;
				coroutines.Remove(coroutine);
			}
		}

		static void advance(Coroutine coroutine)
		{
			coroutine.waitingFor = null;
			while (!coroutine.done)
			{
				if (coroutine.stack.Count == 0)
				{
					finish(coroutine);
					return;
				}
				IEnumerator top = coroutine.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					report(e);
					finish(coroutine);
					return;
				}
				if (coroutine.done)
				{
					return;
				}
				if (!more)
				{
					coroutine.stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					coroutine.stack.Push((IEnumerator)current);
					continue;
				}
				if (current is Coroutine && ((Coroutine)current).done)
				{
					continue;
				}
				if (current is AsyncOperation && ((AsyncOperation)current).isDone)
				{
					continue;
				}
				var wait = current as WaitForSeconds;
				coroutine.resumeAt = wait == null ? 0f : Time.time + wait.seconds;
				coroutine.yieldFrame = Time.frameCount;
				coroutine.waitingFor = current;
				return;
			}
		}

		static void finish(Coroutine coroutine)
		{
			coroutine.done = true;
			coroutines.Remove(coroutine);
			foreach (Coroutine waiting in coroutines.Where(c => c.waitingFor == (object)coroutine).ToList())
			{
				advance(waiting);
			}
		}

		static void resume(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (!coroutine.done && !coroutine.owner.isDestroyed && ready(coroutine))
				{
					advance(coroutine);
				}
			}
		}

		public static void Invoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
		{
			invocations.Add(new Invocation { owner = owner, methodName = methodName, at = Time.time + time, repeatRate = repeatRate });
		}

		public static void CancelInvoke(MonoBehaviour owner, string methodName)
		{
			invocations.RemoveAll(i => i.owner == (object)owner && (methodName == null || i.methodName == methodName));
		}

		public static bool IsInvoking(MonoBehaviour owner, string methodName)
		{
			return invocations.Any(i => i.owner == (object)owner && (methodName == null || i.methodName == methodName));
		}

		static void runInvocations()
		{
			foreach (Invocation invocation in invocations.Where(i => i.at <= Time.time).ToList())
			{
				if (invocation.repeatRate > 0f)
				{
					invocation.at += invocation.repeatRate;
				}
				else
				{
					invocations.Remove(invocation);
				}
				if (!invocation.owner.isDestroyed && invocation.owner.isActiveAndEnabled)
				{
					MethodInfo method = FindMessage(invocation.owner.GetType(), invocation.methodName, null);
					if (method == null)
					{
						Debug.LogError(string.Format("Trying to Invoke method: {0}.{1} couldn't be called.", invocation.owner.GetType().Name, invocation.methodName));
					}
					else
					{
						Call(invocation.owner, method, null);
					}
				}
			}
		}

		static List<MonoBehaviour> running()
		{
			return behaviours.Where(b => !b.isDestroyed && b.started && b.isActiveAndEnabled).ToList();
		}

		static void sendToRunning(string message)
		{
			foreach (MonoBehaviour behaviour in running())
			{
				if (!behaviour.isDestroyed && behaviour.isActiveAndEnabled)
				{
					Send(behaviour, message);
				}
			}
		}

		public static void Frame(float step)
		{
			Time.advance(step);
			Input.beginFrame();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.awoken && b.isActiveAndEnabled).ToList())
			{
				if (!behaviour.isDestroyed && !behaviour.started && behaviour.isActiveAndEnabled)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			// FixedUpdate is sent and the rigidbodies are stepped exactly once per frame here,
			// whatever the step. Unity instead runs its fixed step zero or more times in a frame,
			// as many times as fixedDeltaTime fits into the time that has passed.
			sendToRunning("FixedUpdate");
			foreach (Rigidbody body in FindObjects(typeof(Rigidbody), false))
			{
				body.simulate(Time.fixedDeltaTime);
			}
			Physics.simulateTriggers();
			resume(c => c.waitingFor is WaitForFixedUpdate && c.yieldFrame < Time.frameCount);
			sendToRunning("Update");
			runInvocations();
			resume(c => c.yieldFrame < Time.frameCount && (c.waitingFor == null
				|| (c.waitingFor is WaitForSeconds && c.resumeAt <= Time.time)
				|| (c.waitingFor is Coroutine && ((Coroutine)c.waitingFor).done)
				|| (c.waitingFor is AsyncOperation && ((AsyncOperation)c.waitingFor).isDone)
				|| !(c.waitingFor is YieldInstruction)));
			SceneManagement.SceneManager.advanceLoads();
			foreach (AI.NavMeshAgent agent in FindObjects(typeof(AI.NavMeshAgent), false))
			{
				if (agent.enabled)
				{
					agent.simulate(Time.deltaTime);
				}
			}
			foreach (AudioSource source in FindObjects(typeof(AudioSource), false))
			{
				if (source.enabled)
				{
					source.advance(Time.unscaledDeltaTime);
				}
			}
			foreach (Animator animator in FindObjects(typeof(Animator), false))
			{
				if (animator.enabled)
				{
					animator.Update(Time.deltaTime);
					animator.moveRoot();
				}
			}
			sendToRunning("LateUpdate");
			GUI.beginPass();
			// OnGUI is sent once per frame here. Unity calls OnGUI once for each GUI event, such
			// as layout and repaint, so it usually runs more than once in a frame.
			sendToRunning("OnGUI");
			GUI.endPass();
			resume(c => c.waitingFor is WaitForEndOfFrame);
			DestroyDue();
			if (SceneManagement.SceneManager.performPendingLoad())
			{
				DestroyDue();
			}
		}

		public static void DestroyDue()
		{
			List<KeyValuePair<Object, float>> due = toDestroy.Where(d => d.Value <= Time.time).ToList();
			foreach (KeyValuePair<Object, float> pair in due)
			{
				toDestroy.Remove(pair);
				if (pair.Key)
				{
					pair.Key.destroyNow();
				}
			}
		}

		public static void Quit()
		{
			// Only OnApplicationQuit is sent here. When a Unity player quits, the objects are then
			// also disabled and destroyed, with OnDisable and OnDestroy.
			foreach (MonoBehaviour behaviour in behaviours.ToList())
			{
				if (!behaviour.isDestroyed && behaviour.awoken)
				{
					Send(behaviour, "OnApplicationQuit");
				}
			}
		}
	}
}
