using System;
using System.Collections.Generic;
using System.Linq;
using Calratec.InputManager._View;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Calratec.InputManager
{
	/// <summary>
	/// Casts the mouse and each touch from the main camera, and from the cameras drawn over it,
	/// into the scene and gives the first clickable view that blocks raycasts its enter, over,
	/// leave, down and up events, at the point in the world where the ray hits it, and the mouse's
	/// moves over it on the screen. UI views get theirs from the event system instead.
	/// </summary>
	public class TouchInputRaycaster : IInputRaycaster
	{
		ClickableView _mouseOver;
		readonly Dictionary<int, ClickableView> _touchesOver = new Dictionary<int, ClickableView>();
		readonly Dictionary<int, Vector3> _touchPositions = new Dictionary<int, Vector3>();
		Vector3 _lastMousePosition;

		public void DoRaycast()
		{
			Camera camera = Camera.main;
			if (camera == null)
			{
				return;
			}
			RaycastMouse(camera);
			RaycastTouches(camera);
		}

		/// <summary>
		/// The cameras drawn over the main camera are cast from first, the one drawn last first,
		/// each hitting only the layers it shows; a view one of them shows is at the point of the
		/// level behind it.
		/// </summary>
		static ClickableView ViewAt(Camera camera, Vector3 screenPosition, out Vector3 point)
		{
			ClickableView levelView = ViewAt(Physics.RaycastAll(camera.ScreenPointToRay(screenPosition)), screenPosition, out point);
			foreach (Camera overlay in Camera.allCameras.Where(c => c.depth > camera.depth).OrderByDescending(c => c.depth))
			{
				Vector3 overlayPoint;
				ClickableView view = ViewAt(Physics.RaycastAll(overlay.ScreenPointToRay(screenPosition), Mathf.Infinity, overlay.cullingMask), screenPosition, out overlayPoint);
				if (view != null)
				{
					return view;
				}
			}
			return levelView;
		}

		static ClickableView ViewAt(RaycastHit[] hits, Vector3 screenPosition, out Vector3 point)
		{
			point = screenPosition;
			foreach (RaycastHit hit in hits.OrderBy(h => h.distance))
			{
				if (hit.transform == null)
				{
					continue;
				}
				var view = hit.transform.GetComponent<ClickableView>();
				if (view != null && !(view is UIClickableView) && view.isActiveAndEnabled && view.BlocksRaycasts)
				{
					point = hit.point;
					return view;
				}
			}
			return null;
		}

		/// <summary>
		/// A mouse over a UI object reaches no view behind it.
		/// </summary>
		void RaycastMouse(Camera camera)
		{
			Vector3 lastMousePosition = _lastMousePosition;
			_lastMousePosition = Input.mousePosition;
			Vector3 point = Input.mousePosition;
			EventSystem events = EventSystem.current;
			ClickableView view = events != null && events.IsPointerOverGameObject() ? null : ViewAt(camera, Input.mousePosition, out point);
			var args = new PointerEventArgs(point);
			if (view != _mouseOver)
			{
				if (_mouseOver != null)
				{
					_mouseOver.MouseLeave(args);
				}
				_mouseOver = view;
				if (view != null)
				{
					view.MouseEnter(args);
				}
			}
			if (view == null)
			{
				return;
			}

			view.MouseOver(args);
			if (Input.mousePosition != lastMousePosition)
			{
				view.MouseMove(new PointerEventArgs(Input.mousePosition));
			}
			for (int button = 0; button < 3; button++)
			{
				if (Input.GetMouseButtonDown(button))
				{
					view.MouseDown(new PointerEventArgs(args) { MouseButton = (MouseButton)button, ClickNumber = 1 });
				}
				if (Input.GetMouseButtonUp(button))
				{
					view.MouseUp(new PointerEventArgs(args) { MouseButton = (MouseButton)button, ClickNumber = 1 });
				}
			}
		}

		void RaycastTouches(Camera camera)
		{
			var current = new List<int>();
			foreach (Touch touch in Input.touches)
			{
				current.Add(touch.fingerId);
				Vector3 point;
				ClickableView view = ViewAt(camera, touch.position, out point);
				var args = new PointerEventArgs(touch.fingerId, touch.position) { Position = point };
				ClickableView over;
				bool known = _touchesOver.TryGetValue(touch.fingerId, out over);
				_touchPositions[touch.fingerId] = point;
				if (known && view == over)
				{
					if (view != null)
					{
						view.TouchOver(args);
					}
					continue;
				}

				if (over != null)
				{
					over.TouchLeave(args);
				}
				_touchesOver[touch.fingerId] = view;
				if (view != null)
				{
					view.TouchEnter(args);
					if (!known)
					{
						view.TouchDown(args);
					}
				}
			}

			foreach (int fingerId in _touchesOver.Keys.Except(current).ToList())
			{
				ClickableView over = _touchesOver[fingerId];
				if (over != null)
				{
					var args = new PointerEventArgs(fingerId, Vector2.zero) { Position = _touchPositions[fingerId] };
					over.TouchUp(args);
					over.TouchLeave(args);
				}
				_touchesOver.Remove(fingerId);
				_touchPositions.Remove(fingerId);
			}
		}
	}
}
