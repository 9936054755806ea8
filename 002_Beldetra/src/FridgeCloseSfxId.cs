/*
 * Caches the SFXView on its object for FridgeItem to play on close.
 */
using Beldetra.Common;
using UnityEngine;

public class FridgeCloseSfxId : Id {
    [HideInInspector]
    public SFXView Sfx;

    protected override void OnAwake() {
        Sfx = GetComponent<SFXView>();
    }
}
