// Stands in for the engine's event data (AbstractEventData, BaseEventData, PointerEventData): the values
// an input module hands to the handlers, kept as they are set.
namespace UnityEngine.EventSystems
{
	public abstract class AbstractEventData
	{
		protected bool m_Used;

		public virtual bool used { get { return m_Used; } }

		public virtual void Reset() { m_Used = false; }

		public virtual void Use() { m_Used = true; }
	}

	public class BaseEventData : AbstractEventData
	{
		readonly EventSystem eventSystem;

		public BaseEventData(EventSystem eventSystem)
		{
			this.eventSystem = eventSystem;
		}

		/// <summary>
		/// With a null event system, this getter and selectedObject's getter give null here. Unity
		/// reads the event system without a check, so it throws.
		/// </summary>
		public BaseInputModule currentInputModule { get { return eventSystem == null ? null : eventSystem.currentInputModule; } }

		public GameObject selectedObject
		{
			get { return eventSystem == null ? null : eventSystem.currentSelectedGameObject; }
			set { eventSystem.SetSelectedGameObject(value, this); }
		}
	}

	public class PointerEventData : BaseEventData
	{
		public enum InputButton
		{
			Left = 0,
			Right = 1,
			Middle = 2
		}

		/// <summary>
		/// pointerId starts at 0 here, unlike Unity's constructor, which sets it to -1.
		/// </summary>
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}

		public int pointerId { get; set; }
		public InputButton button { get; set; }
		public int clickCount { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public GameObject pointerEnter { get; set; }
		public GameObject pointerPress { get; set; }
	}
}
