/*
 * Caches the SFXView on the same GameObject into Sfx during OnAwake.
 */
using UnityEngine;

public class ComputerSFXId : Id
{
    [HideInInspector] public SFXView Sfx;

    protected override void OnAwake()
    {
        Sfx = GetComponent<SFXView>();
    }
}
