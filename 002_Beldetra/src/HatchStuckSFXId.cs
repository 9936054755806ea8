/*
 * Exposes the SFXView on the same object, fetched on Awake.
 */
using UnityEngine;

public class HatchStuckSFXId : Id
{
    [HideInInspector]
    public SFXView Sfx;

    protected override void OnAwake()
    {
        Sfx = GetComponent<SFXView>();
    }
}
