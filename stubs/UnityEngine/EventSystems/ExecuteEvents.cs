// Stands in for the engine's UnityEngine.EventSystems.ExecuteEvents and handler interfaces: real. An event
// goes to every enabled component of the target that implements the handler; ExecuteHierarchy walks up to
// the first object that handles it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Only nine handler interfaces exist here, fewer than in Unity's event system. Handler lists
	/// are rebuilt on each call from the target's components, and there are none when the target is
	/// null or inactive. An exception from one handler goes to PlayerLoop.report, and the remaining
	/// handlers still run.
	/// </summary>
	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
	public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
	public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }
	public interface ICancelHandler : IEventSystemHandler { void OnCancel(BaseEventData eventData); }

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get { return (h, e) => h.OnPointerEnter(ValidateEventData<PointerEventData>(e)); } }
		public static EventFunction<IPointerExitHandler> pointerExitHandler { get { return (h, e) => h.OnPointerExit(ValidateEventData<PointerEventData>(e)); } }
		public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, e) => h.OnPointerDown(ValidateEventData<PointerEventData>(e)); } }
		public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, e) => h.OnPointerUp(ValidateEventData<PointerEventData>(e)); } }
		public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, e) => h.OnPointerClick(ValidateEventData<PointerEventData>(e)); } }
		public static EventFunction<ISelectHandler> selectHandler { get { return (h, e) => h.OnSelect(e); } }
		public static EventFunction<IDeselectHandler> deselectHandler { get { return (h, e) => h.OnDeselect(e); } }
		public static EventFunction<ISubmitHandler> submitHandler { get { return (h, e) => h.OnSubmit(e); } }
		public static EventFunction<ICancelHandler> cancelHandler { get { return (h, e) => h.OnCancel(e); } }

		public static T ValidateEventData<T>(BaseEventData data) where T : class
		{
			var typed = data as T;
			if (typed == null)
			{
				throw new System.ArgumentException(string.Format("Invalid type: {0} passed to event expecting {1}", data == null ? "null" : data.GetType().ToString(), typeof(T)));
			}
			return typed;
		}

		static List<T> handlersOn<T>(GameObject target) where T : IEventSystemHandler
		{
			if (target == null || !target.activeInHierarchy)
			{
				return new List<T>();
			}
			return target.GetComponents<Component>()
				.Where(c => c is T && (!(c is Behaviour) || ((Behaviour)c).isActiveAndEnabled))
				.Cast<T>()
				.ToList();
		}

		public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler
		{
			return handlersOn<T>(go).Count > 0;
		}

		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			List<T> handlers = handlersOn<T>(target);
			foreach (T handler in handlers)
			{
				try
				{
					functor(handler, eventData);
				}
				catch (System.Exception e)
				{
					PlayerLoop.report(e);
				}
			}
			return handlers.Count > 0;
		}

		public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
		{
			for (Transform t = root == null ? null : root.transform; t != null; t = t.parent)
			{
				if (CanHandleEvent<T>(t.gameObject))
				{
					return t.gameObject;
				}
			}
			return null;
		}

		public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
		{
			GameObject handler = GetEventHandler<T>(root);
			if (handler != null)
			{
				Execute(handler, eventData, callbackFunction);
			}
			return handler;
		}
	}
}
