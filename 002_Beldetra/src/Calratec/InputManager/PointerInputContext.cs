/*
 * A pointer context that sends button and stick input to one InputMap and pointer events to one
 * PointerInputMap. Update and LateUpdate reach only the button map, because the pointer map has no
 * per-frame step.
 */
namespace Calratec.InputManager
{
	/// <summary>
	/// A pointer context with one button map and one pointer map.
	/// </summary>
	public class PointerInputContext<T> : BasePointerInputContext<T> where T : PointerEventArgs
	{
		readonly InputMap _buttonInputMap = new InputMap();
		readonly PointerInputMap<T> _pointerInputMap = new PointerInputMap<T>();

		public InputMap ButtonInputMap
		{
			get { return _buttonInputMap; }
		}

		public PointerInputMap<T> PointerInputMap
		{
			get { return _pointerInputMap; }
		}

		/// <summary>
		/// U must derive from T, so actions are keyed by an event type the map can receive; adding
		/// a second action for the same U replaces the first.
		/// </summary>
		public void AddPointerAction<U>(PointerAction<U> action) where U : T
		{
			_pointerInputMap.AddAction<U>(action);
		}

		public override void Update()
		{
			_buttonInputMap.Update();
		}

		public override void LateUpdate()
		{
			_buttonInputMap.LateUpdate();
		}

		public override bool HandleInput(int id, IControl button)
		{
			return _buttonInputMap.HandleInput(id, button);
		}

		public override bool HandleInput(int id, ITwoAxisControl twoAxis)
		{
			return _buttonInputMap.HandleInput(id, twoAxis);
		}

		/// <summary>
		/// Each pointer handler returns the event's handled flag as the map leaves it, and the
		/// manager uses that flag to decide whether to stop passing the event to lower contexts.
		/// </summary>
		public override bool HandlePointerClick(T pointerData)
		{
			return _pointerInputMap.HandlePointerClick(pointerData);
		}

		public override bool HandlePointerDown(T pointerData)
		{
			return _pointerInputMap.HandlePointerDown(pointerData);
		}

		public override bool HandlePointerUp(T pointerData)
		{
			return _pointerInputMap.HandlePointerUp(pointerData);
		}

		public override bool HandlePointerEnter(T pointerData)
		{
			return _pointerInputMap.HandlePointerEnter(pointerData);
		}

		public override bool HandlePointerLeave(T pointerData)
		{
			return _pointerInputMap.HandlePointerLeave(pointerData);
		}

		public override bool HandlePointerOver(T pointerData)
		{
			return _pointerInputMap.HandlePointerOver(pointerData);
		}

		public override bool HandlePointerMove(T pointerData)
		{
			return _pointerInputMap.HandlePointerMove(pointerData);
		}
	}
}
