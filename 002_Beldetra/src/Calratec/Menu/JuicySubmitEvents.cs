/*
 * Supplies cached ExecuteEvents callbacks that split a submit into two phases, calling
 * OnSubmitDown or OnSubmitUp on IJuicySubmitEventHandler components. A caller picks the phase by
 * passing SubmitOnDownHandler or SubmitOnUpHandler to ExecuteEvents.Execute.
 */
using UnityEngine.EventSystems;

namespace Calratec.Menu
{
	public static class JuicySubmitEvents
	{
		private static readonly ExecuteEvents.EventFunction<IJuicySubmitEventHandler> s_JuicySubmitEventDownHandler =
			ExecuteSubmitOnDown;

		private static readonly ExecuteEvents.EventFunction<IJuicySubmitEventHandler> s_JuicySubmitEventUpHandler =
			ExecuteSubmitOnUp;

		/// <summary>
		/// Passes the event data through ExecuteEvents.ValidateEventData as BaseEventData before
		/// handing it on.
		/// </summary>
		private static void ExecuteSubmitOnDown(IJuicySubmitEventHandler handler, BaseEventData eventData)
		{
			handler.OnSubmitDown(ExecuteEvents.ValidateEventData<BaseEventData>(eventData));
		}

		private static void ExecuteSubmitOnUp(IJuicySubmitEventHandler handler, BaseEventData eventData)
		{
			handler.OnSubmitUp(ExecuteEvents.ValidateEventData<BaseEventData>(eventData));
		}

		public static ExecuteEvents.EventFunction<IJuicySubmitEventHandler> SubmitOnDownHandler
		{
			get { return s_JuicySubmitEventDownHandler; }
		}

		public static ExecuteEvents.EventFunction<IJuicySubmitEventHandler> SubmitOnUpHandler
		{
			get { return s_JuicySubmitEventUpHandler; }
		}
	}
}
