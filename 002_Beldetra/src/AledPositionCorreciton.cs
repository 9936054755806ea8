/*
 * Clamps this object's height each Update and LateUpdate, even while paused: whenever Y rises
 * above 8 it snaps down to 6.95, so 8.3 becomes 6.95 while 8.0 stays.
 */
using Calratec.Scripts;
using Beldetra.Common;
using UnityEngine;

public class AledPositionCorreciton : PauseableView
{
    private const float CORRECTED_Y = 6.95f;
    private const float CORRECTIONAL_Y_LIMIT = 8f;

    private void Update()
    {
        resolvePositionCorrection();
    }

    private void LateUpdate()
    {
        resolvePositionCorrection();
    }

    private void resolvePositionCorrection()
    {
        if(transform.position.y <= CORRECTIONAL_Y_LIMIT)
        {
            return;
        }

        transform.SetPosY(CORRECTED_Y);
    }
}
