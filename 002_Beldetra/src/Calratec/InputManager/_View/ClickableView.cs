using System.Collections.Generic;
using Calratec.InputManager.Model;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Calratec.InputManager._View
{
	/// <summary>
	/// A view that turns the mouse and touch events it is given into its pointer signals. A press
	/// and a release of the same pointer on it make a click; leaving the view between them cancels
	/// the click.
	/// </summary>
	public class ClickableView : View, IClickableView, IClickable
	{
		[Inject]
		public IInputTypeModel inputTypeModel { get; set; }

		public Signal<PointerEventArgs> OnPointerClickSignal = new Signal<PointerEventArgs>();
		public Signal<PointerEventArgs> OnPointerDownSignal = new Signal<PointerEventArgs>();
		public Signal<PointerEventArgs> OnPointerUpSignal = new Signal<PointerEventArgs>();
		public Signal<PointerEventArgs> OnPointerEnterSignal = new Signal<PointerEventArgs>();
		public Signal<PointerEventArgs> OnPointerLeaveSignal = new Signal<PointerEventArgs>();
		public Signal<PointerEventArgs> OnPointerOverSignal = new Signal<PointerEventArgs>();
		public Signal<PointerEventArgs> OnTouchOverSignal = new Signal<PointerEventArgs>();
		public Signal<MoveEventArgs> OnPointerMoveSignal = new Signal<MoveEventArgs>();

		/// <summary>
		/// While true, the pointer stops at this view rather than reaching what is behind it.
		/// </summary>
		protected bool blockRaycast = true;

		public virtual bool BlocksRaycasts
		{
			get { return blockRaycast; }
			set { blockRaycast = value; }
		}

		public bool IsMouseOver { get; private set; }

		protected readonly List<int> TouchIdsOver = new List<int>();

		readonly List<int> _pressedIds = new List<int>();
		Vector3? _lastMousePosition;

		protected virtual void Update()
		{
			OnUpdate();
		}

		public virtual void OnUpdate()
		{
		}

		public void MouseDown(PointerEventArgs args)
		{
			Press(args);
		}

		public void MouseUp(PointerEventArgs args)
		{
			Release(args);
		}

		public void MouseEnter(PointerEventArgs args)
		{
			IsMouseOver = true;
			OnPointerEnterSignal.Dispatch(args);
		}

		public void MouseLeave(PointerEventArgs args)
		{
			IsMouseOver = false;
			_pressedIds.Remove(args.Id);
			OnPointerLeaveSignal.Dispatch(args);
		}

		public void MouseOver(PointerEventArgs args)
		{
			OnPointerOverSignal.Dispatch(args);
		}

		/// <summary>
		/// Sends how far the mouse went since the last move.
		/// </summary>
		public void MouseMove(PointerEventArgs args)
		{
			Vector3 movement = _lastMousePosition.HasValue ? args.Position - _lastMousePosition.Value : Vector3.zero;
			_lastMousePosition = args.Position;
			OnPointerMoveSignal.Dispatch(new MoveEventArgs(args, movement));
		}

		public void TouchDown(PointerEventArgs args)
		{
			Press(args);
		}

		public void TouchUp(PointerEventArgs args)
		{
			Release(args);
		}

		public void TouchEnter(PointerEventArgs args)
		{
			if (!TouchIdsOver.Contains(args.Id))
			{
				TouchIdsOver.Add(args.Id);
			}
			OnPointerEnterSignal.Dispatch(args);
		}

		public void TouchLeave(PointerEventArgs args)
		{
			TouchIdsOver.Remove(args.Id);
			_pressedIds.Remove(args.Id);
			OnPointerLeaveSignal.Dispatch(args);
		}

		public void TouchOver(PointerEventArgs args)
		{
			OnTouchOverSignal.Dispatch(args);
			OnPointerOverSignal.Dispatch(args);
		}

		void Press(PointerEventArgs args)
		{
			if (!_pressedIds.Contains(args.Id))
			{
				_pressedIds.Add(args.Id);
			}
			OnPointerDownSignal.Dispatch(args);
		}

		void Release(PointerEventArgs args)
		{
			OnPointerUpSignal.Dispatch(args);
			if (_pressedIds.Remove(args.Id))
			{
				OnPointerClickSignal.Dispatch(args);
			}
		}
	}
}
