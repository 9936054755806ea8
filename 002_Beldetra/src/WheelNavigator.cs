using UnityEngine;
using Calratec.Extensions;
using Calratec.ValueObjects;
using Beldetra.InteractionWheel;

/// <summary>
/// The Wheel Radial navigator will use angles to decide
/// which wedge has been selected
/// </summary>
public class WheelNavigator
{
	public enum States
	{
		Center,
		Up,
		Down,
		Left,
		Right
	}
	public WheelAnimatorDriver TheAnimatorDriver;

	/// <summary>
	/// Angles are degrees from straight up: up is under 45 either side, right is 45 to under 135,
	/// left is mirrored, and down is past 135.
	/// </summary>
	public const float JOYPAD_UPPER_LIMIT = 45;
	public const float JOYPAD_LOWER_LIMIT = 135;
	/// <summary>
	/// Seconds a released stick must stay centred before the selection goes neutral.
	/// </summary>
	private const float MAX_TIME = 0.5f;
	States _wheelNavState;
	float timeTilNavgation;
	
	/// <summary>
	/// Every frame a key is held down it'll trigger the state to go into
	/// a certain state is if the key is being held down. When switching between
	/// states then the previous state will become inactive
	/// </summary>
	/// <param name="axis">an axis vector that has current joystick behaviour</param>
	public void OnStay(Vector2 axis)
	{
		// Each call starts from Center, so GetState reflects only this frame's input.
		_wheelNavState = States.Center;
		Angle addingAngle = axis.GetAngleFrom(Vector2.up);

		if(axis.CompareTo(Vector2.zero))
		{
			// Neutral is reapplied every half second while centred, so brief centring between
			// directions keeps the wedge.
			timeTilNavgation += Time.deltaTime;
			if(timeTilNavgation > MAX_TIME)
			{
				TheAnimatorDriver.SetActiveElementNeutral();
				timeTilNavgation = 0;
			}
		}
		else
		{
			timeTilNavgation = 0;
			if(IsJoystickUp(addingAngle.degrees))
			{
				_wheelNavState = States.Up;
				TheAnimatorDriver.SetActiveElementUp();
			}
			else if(IsJoystickRight(addingAngle.degrees))
			{
				_wheelNavState = States.Right;
				TheAnimatorDriver.SetActiveElementRight();
			}
			else if(IsJoystickDown(addingAngle.degrees))
			{
				_wheelNavState = States.Down;
				TheAnimatorDriver.SetActiveElementDown();
			}
			else if(IsJoystickLeft(addingAngle.degrees))
			{
				_wheelNavState = States.Left;
				TheAnimatorDriver.SetActiveElementLeft();
			}
		}
	}

	public States GetState()
	{
		return _wheelNavState;
	}

	public bool IsInJoystickUpState()
	{
		return GetState() == States.Up;
	}

	public bool IsJoystickDown(float angle)
	{
		return JOYPAD_LOWER_LIMIT < Mathf.Abs(angle);
	}

	public bool IsJoystickLeft(float angle)
	{
		return -JOYPAD_UPPER_LIMIT >= angle && angle > -JOYPAD_LOWER_LIMIT;
	}

	public bool IsJoystickRight(float angle)
	{
		return JOYPAD_UPPER_LIMIT <= angle && angle < JOYPAD_LOWER_LIMIT;
	}

	public bool IsJoystickUp(float angle)
	{
		// Exactly 135 or -135 degrees falls in no wedge and leaves the selection unchanged.
		return Mathf.Abs(angle) < JOYPAD_UPPER_LIMIT;
	}

	public void DeselectAll()
	{
		if(TheAnimatorDriver != null)
		{
			TheAnimatorDriver.SetActiveElementNeutral();
		}
	}
}
