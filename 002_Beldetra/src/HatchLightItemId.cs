using UnityEngine;

/// <summary>
/// Turns the attached Light green on unlock; the Light component is fetched on first use and then
/// cached.
/// </summary>
public class HatchLightItemId : Id
{
    private Light _light;

    private Light theLight
    {
        get
        {
            if (_light == null)
            {
                _light = GetComponent<Light>();
            }
            return _light;
        }
    }

	public void Unlocked ()
    {
        theLight.color = Color.green;
	}
}
