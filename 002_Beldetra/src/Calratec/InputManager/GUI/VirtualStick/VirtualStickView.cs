using Calratec.InputManager._View;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Calratec.InputManager.GUI.VirtualStick
{
	/// <summary>
	/// An on-screen stick. Pressing it centres it under the pointer; while held, the pointer's
	/// offset from the centre, over Radius and no longer than 1, goes out on OnMove each frame;
	/// releasing it sends OnStop. A stick turned off is hidden and takes no input.
	/// </summary>
	public class VirtualStickView : UIClickableView
	{
		public float Radius = 100f;

		public Signal<Vector2> OnMove = new Signal<Vector2>();
		public Signal OnShow = new Signal();
		public Signal OnStop = new Signal();

		protected bool _enabled;
		int _pointerId;
		Vector3 _centre;
		bool _active = true;

		public bool IsActive
		{
			get { return _active; }
		}

		protected override void OnAwake()
		{
			base.OnAwake();
			OnPointerDownSignal.AddListener(args => Enable(args));
			OnPointerUpSignal.AddListener(args => Disable());
		}

		public virtual void Enable(PointerEventArgs args = null)
		{
			if (!_active)
			{
				return;
			}
			_enabled = true;
			_pointerId = args == null ? -1 : args.Id;
			SetPosition(args == null ? transform.position : args.Position);
			OnShow.Dispatch();
		}

		public void Disable()
		{
			if (_enabled)
			{
				_enabled = false;
				OnStop.Dispatch();
			}
		}

		protected virtual void SetPosition(Vector3 pos)
		{
			_centre = pos;
			transform.position = pos;
		}

		public void TurnOn()
		{
			_active = true;
			SetShown(true);
		}

		public void TurnOff()
		{
			_active = false;
			Disable();
			SetShown(false);
		}

		void SetShown(bool shown)
		{
			var canvasGroup = GetComponent<CanvasGroup>();
			if (canvasGroup != null)
			{
				canvasGroup.alpha = shown ? 1f : 0f;
				canvasGroup.blocksRaycasts = shown;
			}
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			if (!_enabled)
			{
				return;
			}

			Vector3 pointer = Input.mousePosition;
			if (_pointerId >= 0)
			{
				bool found = false;
				foreach (Touch touch in Input.touches)
				{
					if (touch.fingerId == _pointerId)
					{
						pointer = touch.position;
						found = true;
					}
				}
				if (!found)
				{
					Disable();
					return;
				}
			}

			Vector2 offset = (pointer - _centre) / Radius;
			OnMove.Dispatch(Vector2.ClampMagnitude(offset, 1f));
		}
	}
}
