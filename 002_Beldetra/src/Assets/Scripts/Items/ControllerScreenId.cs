/*
 * Turns on a controller screen by multiplying its emission colour by 20, for both the material and
 * global illumination.
 */
using UnityEngine;	

namespace Assets.Scripts.Items
{
public class ControllerScreenId : Id
{
    public void TurnOn()
    {
        var renderer = GetComponent<MeshRenderer>();
        var emssive = renderer.material.GetColor("_EmissionColor");
        // Each call multiplies the current colour again, so two calls give 400 times the starting
        // emission.
        renderer.material.SetColor("_EmissionColor", emssive * 20f);
        DynamicGI.SetEmissive(renderer, emssive * 20f);			
    }		

}
}
