using System;

namespace Calratec.InputManager
{
	/// <summary>
	/// What a context does with one stick. A stick counts as moved when its vector is not zero and
	/// at least DeadZone long: OnStay then runs each frame, the signal's OnStay goes out with it,
	/// and the signal's OnUp, OnDown, OnLeft and OnRight go out when that direction is first
	/// pushed. OnRelease runs when the stick comes back, OnInputStopped when the stick stops
	/// reaching this action.
	/// </summary>
	public class TwoAxisAction
	{
		public Action<ITwoAxisControl> OnStay;
		public Action OnRelease;
		public Action OnInputStopped;

		public float DeadZone;

		readonly TwoAxisSignal _signal;

		bool _moved;
		bool _up;
		bool _down;
		bool _left;
		bool _right;
		bool _hadInput;
		bool _hasInput;

		public TwoAxisAction()
		{
		}

		public TwoAxisAction(float deadZone)
		{
			DeadZone = deadZone;
		}

		public TwoAxisAction(TwoAxisSignal axisSignal, float DeadZone = 0f)
		{
			_signal = axisSignal;
			this.DeadZone = DeadZone;
		}

		public void Handle(ITwoAxisControl twoAxis)
		{
			_hasInput = true;
			float magnitude = twoAxis.Value.magnitude;
			bool moved = magnitude > 0f && magnitude >= DeadZone;

			if (moved)
			{
				if (OnStay != null)
				{
					OnStay(twoAxis);
				}
				if (_signal != null)
				{
					_signal.OnStay.Dispatch(twoAxis);
					if (twoAxis.Up && !_up) _signal.OnUp.Dispatch();
					if (twoAxis.Down && !_down) _signal.OnDown.Dispatch();
					if (twoAxis.Left && !_left) _signal.OnLeft.Dispatch();
					if (twoAxis.Right && !_right) _signal.OnRight.Dispatch();
				}
			}
			else if (_moved && OnRelease != null)
			{
				OnRelease();
			}

			_moved = moved;
			_up = moved && twoAxis.Up;
			_down = moved && twoAxis.Down;
			_left = moved && twoAxis.Left;
			_right = moved && twoAxis.Right;
		}

		public void Update()
		{
			_hadInput = _hasInput;
			_hasInput = false;
		}

		public void LateUpdate()
		{
			if (_hadInput && !_hasInput)
			{
				StopInput();
			}
		}

		public void StopInput()
		{
			if (_hadInput || _hasInput || _moved)
			{
				_hadInput = false;
				_hasInput = false;
				_moved = _up = _down = _left = _right = false;
				if (OnInputStopped != null)
				{
					OnInputStopped();
				}
			}
		}
	}
}
