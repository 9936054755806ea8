/*
 * Shows one of two lights, or neither, by toggling the green and red marker objects found under
 * this object.
 */
using UnityEngine;
using Beldetra.Common;

public class FloppyDriveLightId : Id
{
    FloppyDriveGreenLightId _greenLight;
    FloppyDriveRedLightId _redLight;

    /// <summary>
    /// The marker is found on first use and cached; RedLight below works the same way.
    /// </summary>
    FloppyDriveGreenLightId GreenLight
    {
        get
        {
            if(_greenLight == null)
            {
                _greenLight = this.FindId<FloppyDriveGreenLightId>();
            }
            return _greenLight;
        }
    }

    FloppyDriveRedLightId RedLight
    {
        get
        {
            if(_redLight == null)
            {
                _redLight = this.FindId<FloppyDriveRedLightId>();
            }
            return _redLight;
        }
    }

    /// <summary>
    /// Off, red and green each set both objects, so afterwards exactly one light or none is active.
    /// </summary>
    public void TurnOff()
    {
        GreenLight.gameObject.SetActive(false);
        RedLight.gameObject.SetActive(false);
    }

    public void TurnRed()
    {
        GreenLight.gameObject.SetActive(false);
        RedLight.gameObject.SetActive(true);
    }

    public void TurnGreen()
    {
        GreenLight.gameObject.SetActive(true);
        RedLight.gameObject.SetActive(false);
    }
}
