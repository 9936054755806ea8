/*
 * Keeps the last joystick axis whose length is at least 0.1. When the incoming axis lies within
 * 0.1 of zero, the stored axis is returned instead, so a released stick keeps the previous
 * direction.
 */
using Calratec;
using Calratec.ValueObjects;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class PlayerAutoJoystickCorrector
{
   
    private readonly PlayerTransformObject _playerTransformObject;
    
    Axis _storedAxis;

    public PlayerAutoJoystickCorrector(PlayerTransformObject playerTransformObject)
    {
        _playerTransformObject = playerTransformObject;
    }

    public Axis ResolveDirectionAxis(Axis playerDirectionAxis)
    {
        if(isAxisValid(playerDirectionAxis))
        {
            playerDirectionAxis = _storedAxis;
        }

        _storedAxis = playerDirectionAxis;

        return playerDirectionAxis;
    }

    private static bool isAxisValid(Axis playerDirectionAxis)
    {
        // Returns true for an axis shorter than 0.1, such as (0.05, 0.05), and that is the case in
        // which the stored axis is used.
        return Vector2.Distance(Vector2.zero, playerDirectionAxis.GetValue()) < 0.1f;
    }
}
