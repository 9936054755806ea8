/*
 * Swaps the hatch light's mesh material between the Red and Green materials set on the component.
 * Each setter fetches the renderer itself if OnStart has not yet cached it, so HatchItem.Unlock
 * can call SetToGreen before Start has run.
 */
using UnityEngine;

public class HatchLightId : Id
{
    public Material Red;
    public Material Green;

    private MeshRenderer _renderer;

    protected override void OnStart()
    {
        base.OnStart();

        _renderer = GetComponent<MeshRenderer>();
    }

    public void SetToRed()
    {
        if(!_renderer)
        {
            _renderer = GetComponent<MeshRenderer>();
        }

        _renderer.material = Red;
    }

    public void SetToGreen()
    {
        if (!_renderer)
        {
            _renderer = GetComponent<MeshRenderer>();
        }

        _renderer.material = Green;
    }
}
