/*
 * Supplies cached Unity ExecuteEvents callbacks that forward tab-left, tab-right and examine
 * events to components implementing ITabEventHandler or IExamineEventHandler. A caller passes one
 * of the public properties to ExecuteEvents.Execute, which invokes the delegate for each matching
 * handler on the target object.
 */
using UnityEngine.EventSystems;

namespace Calratec.Menu
{
	/// <summary>
	/// Events for generic controller or keyboard tab
	/// </summary>
	public static class TabEvents
	{
		/// <summary>
		/// Held in static readonly fields so every dispatch reuses one delegate instead of
		/// converting the method group again.
		/// </summary>
		private static readonly ExecuteEvents.EventFunction<ITabEventHandler> s_LeftTabEventHandler =
			ExecuteLeftTab;

		private static readonly ExecuteEvents.EventFunction<ITabEventHandler> s_RightTabEventHandler =
			ExecuteRightTab;

		/// <summary>
		/// Checks the incoming data through ExecuteEvents.ValidateEventData as BaseEventData before
		/// handing it to OnTabLeft.
		/// </summary>
		private static void ExecuteLeftTab(ITabEventHandler handler, BaseEventData eventData)
		{
			handler.OnTabLeft(ExecuteEvents.ValidateEventData<BaseEventData>(eventData));
		}

		private static void ExecuteRightTab(ITabEventHandler handler, BaseEventData eventData)
		{
			handler.OnTabRight(ExecuteEvents.ValidateEventData<BaseEventData>(eventData));
		}

		public static ExecuteEvents.EventFunction<ITabEventHandler> LeftTabEventHandler
		{
			get { return s_LeftTabEventHandler; }
		}

		/// <summary>
		/// Returns the right-tab delegate, which calls OnTabRight.
		/// </summary>
		public static ExecuteEvents.EventFunction<ITabEventHandler> ReftTabEventHandler
		{
			get { return s_RightTabEventHandler; }
		}
	}

	public static class ButtonEvents
	{
		private static readonly ExecuteEvents.EventFunction<IExamineEventHandler> s_ExamineEvent = ExecuteExamine;

		private static void ExecuteExamine(IExamineEventHandler handler, BaseEventData eventData)
		{
			handler.Examine(ExecuteEvents.ValidateEventData<BaseEventData>(eventData));
		}

		public static ExecuteEvents.EventFunction<IExamineEventHandler> ExamineEventHandler
		{
			get { return s_ExamineEvent; }
		}
	}
}
