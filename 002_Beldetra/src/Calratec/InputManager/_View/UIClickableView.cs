/*
 * Forwards Unity EventSystem pointer callbacks into the base clickable view's touch or mouse
 * handlers, and each frame reports hover and movement for the active input type. All four pointer
 * callbacks first do nothing while the input type is Controller, then route the event the same
 * way.
 */
using Calratec.InputManager.Model;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Calratec.InputManager._View
{
	public class UIClickableView : ClickableView,
		IClickableView,
		IPointerEnterHandler,
		IPointerExitHandler,
		IPointerDownHandler,
		IPointerUpHandler
	{
		public void OnPointerDown(PointerEventData mouseData)
		{
			if (inputTypeModel.InputType == InputType.Controller) return;
			if (mouseData != null)
			{
				// Unity gives mouse pointers negative ids and touches ids of zero or more, so the
				// sign picks the touch or mouse path.
				if (mouseData.pointerId >= 0)
				{
					TouchDown(new UnityPointerEventArgs(mouseData));
				}
				else
				{
					MouseDown(new UnityPointerEventArgs(mouseData));
				}

				// Marking the event used stops it from being handled further once this view has
				// handled it.
				if (BlocksRaycasts)
				{
					mouseData.Use();
				}
			}
		}

		public void OnPointerUp(PointerEventData mouseData)
		{
			if (inputTypeModel.InputType == InputType.Controller) return;
			if (mouseData != null)
			{
				if (mouseData.pointerId >= 0)
				{
					TouchUp(new UnityPointerEventArgs(mouseData));
				}
				else
				{
					MouseUp(new UnityPointerEventArgs(mouseData));
				}

				if (BlocksRaycasts)
				{
					mouseData.Use();
				}
			}
		}

		public void OnPointerEnter(PointerEventData mouseData)
		{
			if (inputTypeModel.InputType == InputType.Controller) return;
			if (mouseData != null)
			{
				if (mouseData.pointerId >= 0)
				{
					TouchEnter(new UnityPointerEventArgs(mouseData));
				}
				else
				{
					MouseEnter(new UnityPointerEventArgs(mouseData));
				}

				if (BlocksRaycasts)
				{
					mouseData.Use();
				}
			}
		}

		public void OnPointerExit(PointerEventData mouseData)
		{
			if (inputTypeModel.InputType == InputType.Controller) return;
			if (mouseData != null)
			{
				if (mouseData.pointerId >= 0)
				{
					TouchLeave(new UnityPointerEventArgs(mouseData));
				}
				else
				{
					MouseLeave(new UnityPointerEventArgs(mouseData));
				}

				if (BlocksRaycasts)
				{
					mouseData.Use();
				}
			}
		}

		/// <summary>
		/// Runs every frame, unlike the pointer callbacks, which fire only on transitions.
		/// </summary>
		public override void OnUpdate()
		{
			if (inputTypeModel.InputType == InputType.TouchDevice)
			{
				// Each tracked touch id is matched against the current touches to get its live
				// position, and ids with no current touch report nothing.
				foreach (int id in TouchIdsOver)
				{
					foreach (Touch touch in Input.touches)
					{
						if (touch.fingerId == id)
						{
							TouchOver(new PointerEventArgs(id, touch.position));
						}
					}
				}
			}
			else if (inputTypeModel.InputType == InputType.KeyboardAndMouse)
			{
				// Movement is reported every frame whether or not the pointer is over the view,
				// while MouseOver needs IsMouseOver.
				MouseMove(new PointerEventArgs(Input.mousePosition));

				if (IsMouseOver)
				{
					MouseOver(new PointerEventArgs(Input.mousePosition));
				}
			}
		}
	}
}
