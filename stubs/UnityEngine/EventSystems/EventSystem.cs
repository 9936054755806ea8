// Stands in for the engine's UnityEngine.EventSystems.EventSystem and input modules: the object model is
// real. The last enabled EventSystem is current; it keeps the selected object, telling the old one it was
// deselected and the new one it was selected, and each frame it lets its input module process input. Its
// input module says whether the pointer is over a UI object.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> systems = new List<EventSystem>();
		GameObject selected;
		bool selecting;

		public static EventSystem current
		{
			get { return systems.Count == 0 ? null : systems[systems.Count - 1]; }
			set
			{
				systems.Remove(value);
				systems.Add(value);
			}
		}

		public GameObject firstSelectedGameObject { get; set; }

		public GameObject currentSelectedGameObject { get { return selected; } }

		public BaseInputModule currentInputModule
		{
			get { return GetComponents<BaseInputModule>().FirstOrDefault(m => m.isActiveAndEnabled); }
		}

		public bool alreadySelecting { get { return selecting; } }

		public bool IsPointerOverGameObject()
		{
			return IsPointerOverGameObject(-1);
		}

		public bool IsPointerOverGameObject(int pointerId)
		{
			BaseInputModule module = currentInputModule;
			return module != null && module.IsPointerOverGameObject(pointerId);
		}

		public void SetSelectedGameObject(GameObject selected)
		{
			SetSelectedGameObject(selected, new BaseEventData(this));
		}

		public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
		{
			if (selecting)
			{
				Debug.LogError("Attempting to select " + selected + "while already selecting an object.");
				return;
			}
			if (selected == this.selected)
			{
				return;
			}
			selecting = true;
			ExecuteEvents.Execute(this.selected, pointer, ExecuteEvents.deselectHandler);
			this.selected = selected;
			ExecuteEvents.Execute(selected, pointer, ExecuteEvents.selectHandler);
			selecting = false;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			current = this;
		}

		protected override void OnDisable()
		{
			systems.Remove(this);
			base.OnDisable();
		}

		protected override void Start()
		{
			base.Start();
			if (firstSelectedGameObject != null && selected == null)
			{
				SetSelectedGameObject(firstSelectedGameObject);
			}
		}

		protected virtual void Update()
		{
			if (current != this)
			{
				return;
			}
			BaseInputModule module = currentInputModule;
			if (module != null)
			{
				module.UpdateModule();
				module.Process();
			}
		}

		internal static void reset()
		{
			systems.Clear();
		}
	}

	public abstract class BaseInputModule : UIBehaviour
	{
		protected EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }

		public virtual void UpdateModule() { }

		public virtual bool IsPointerOverGameObject(int pointerId) { return false; }

		public abstract void Process();
	}
}
