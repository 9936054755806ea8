/*
 * Caches its object's SFXView, which FridgeItem plays when the interaction starts.
 */
using Beldetra.Common;
using UnityEngine;


public class FridgeOpenSfxId : Id {
    [HideInInspector]
    public SFXView Sfx;

    protected override void OnAwake() {
        Sfx = GetComponent<SFXView>();
    }
}
