/*
 * Caches its SFXView on awake so CupboardShakeAE can play it.
 */
using UnityEngine;

public class OpenCupboardSfx : Id {

    [HideInInspector]
    public SFXView Sfx;

    protected override void OnAwake()
    {
        Sfx = GetComponent<SFXView>();
    }
}
