// Stands in for the engine's UnityEngine.UI.Selectable and Navigation: real for the object model. A
// selectable keeps whether it is interactable, joins allSelectables while enabled, selects itself through
// the current EventSystem, moves to its visual state on select, deselect and pointer events, and finds
// its neighbours from its navigation (explicit targets, or the nearest selectable that way). Its image
// is the one it is given, else the Image beside it (as the editor would set it).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public struct Navigation
	{
		public enum Mode
		{
			None = 0,
			Horizontal = 1,
			Vertical = 2,
			Automatic = 3,
			Explicit = 4
		}

		public Mode mode { get; set; }
		public Selectable selectOnUp { get; set; }
		public Selectable selectOnDown { get; set; }
		public Selectable selectOnLeft { get; set; }
		public Selectable selectOnRight { get; set; }
	}

	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
	{
		protected enum SelectionState
		{
			Normal = 0,
			Highlighted = 1,
			Pressed = 2,
			Disabled = 3
		}

		static readonly List<Selectable> selectables = new List<Selectable>();

		bool interactableValue = true;
		bool hasSelection;
		bool isPointerInside;
		bool isPointerDown;

		public static List<Selectable> allSelectables { get { return selectables; } }

		Image imageValue;

		public Image image
		{
			get { return imageValue != null ? imageValue : GetComponent<Image>(); }
			set { imageValue = value; }
		}

		public Navigation navigation { get; set; } = new Navigation { mode = Navigation.Mode.Automatic };

		public bool interactable
		{
			get { return interactableValue; }
			set
			{
				if (interactableValue == value)
				{
					return;
				}
				interactableValue = value;
				if (!value && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
				{
					EventSystem.current.SetSelectedGameObject(null);
				}
				transition(false);
			}
		}

		public virtual bool IsInteractable()
		{
			if (!interactableValue)
			{
				return false;
			}
			// Stops only at the root; Unity stops climbing at a CanvasGroup that ignores its
			// parent groups.
			for (Transform t = transform; t != null; t = t.parent)
			{
				foreach (CanvasGroup group in t.GetComponents<CanvasGroup>())
				{
					if (group.enabled && !group.interactable)
					{
						return false;
					}
				}
			}
			return true;
		}

		protected SelectionState currentSelectionState
		{
			get
			{
				if (!IsInteractable())
				{
					return SelectionState.Disabled;
				}
				if (isPointerDown)
				{
					return SelectionState.Pressed;
				}
				return hasSelection || isPointerInside ? SelectionState.Highlighted : SelectionState.Normal;
			}
		}

		void transition(bool instant)
		{
			if (isActiveAndEnabled)
			{
				DoStateTransition(currentSelectionState, instant);
			}
		}

		/// <summary>
		/// Empty in this stub, so no state changes anything on screen; Unity applies the colour
		/// tint, sprite swap or animation that the selectable is set up for.
		/// </summary>
		protected virtual void DoStateTransition(SelectionState state, bool instant)
		{
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			selectables.Add(this);
			DoStateTransition(currentSelectionState, true);
		}

		protected override void OnDisable()
		{
			selectables.Remove(this);
			hasSelection = isPointerInside = isPointerDown = false;
			base.OnDisable();
		}

		public virtual void Select()
		{
			if (EventSystem.current == null || EventSystem.current.alreadySelecting)
			{
				return;
			}
			EventSystem.current.SetSelectedGameObject(gameObject);
		}

		public virtual void OnSelect(BaseEventData eventData)
		{
			hasSelection = true;
			transition(false);
		}

		public virtual void OnDeselect(BaseEventData eventData)
		{
			hasSelection = false;
			transition(false);
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
			{
				return;
			}
			if (IsInteractable() && navigation.mode != Navigation.Mode.None)
			{
				Select();
			}
			isPointerDown = true;
			transition(false);
		}

		public virtual void OnPointerUp(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
			{
				return;
			}
			isPointerDown = false;
			transition(false);
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
			isPointerInside = true;
			transition(false);
		}

		public virtual void OnPointerExit(PointerEventData eventData)
		{
			isPointerInside = false;
			transition(false);
		}

		public Selectable FindSelectable(Vector3 dir)
		{
			dir = dir.normalized;
			Vector3 from = transform.position;
			Selectable best = null;
			float bestScore = float.NegativeInfinity;
			foreach (Selectable candidate in selectables)
			{
				if (candidate == this || candidate == null || !candidate.IsInteractable() || candidate.navigation.mode == Navigation.Mode.None)
				{
					continue;
				}
				// Measures from this transform's position to each candidate's; Unity starts from
				// the edge of this rectangle toward dir and aims at the centre of each candidate's
				// rectangle.
				Vector3 toCandidate = candidate.transform.position - from;
				float along = Vector3.Dot(dir, toCandidate);
				if (along <= 0f)
				{
					continue;
				}
				float score = along / toCandidate.sqrMagnitude;
				if (score > bestScore)
				{
					bestScore = score;
					best = candidate;
				}
			}
			return best;
		}

		Selectable find(Selectable explicitTarget, Vector3 direction, Navigation.Mode axis)
		{
			if (navigation.mode == Navigation.Mode.Explicit)
			{
				return explicitTarget;
			}
			if (navigation.mode == Navigation.Mode.Automatic || navigation.mode == axis)
			{
				return FindSelectable(transform.rotation * direction);
			}
			return null;
		}

		public virtual Selectable FindSelectableOnLeft() { return find(navigation.selectOnLeft, Vector3.left, Navigation.Mode.Horizontal); }
		public virtual Selectable FindSelectableOnRight() { return find(navigation.selectOnRight, Vector3.right, Navigation.Mode.Horizontal); }
		public virtual Selectable FindSelectableOnUp() { return find(navigation.selectOnUp, Vector3.up, Navigation.Mode.Vertical); }
		public virtual Selectable FindSelectableOnDown() { return find(navigation.selectOnDown, Vector3.down, Navigation.Mode.Vertical); }

		internal static void reset()
		{
			selectables.Clear();
		}
	}
}
