/*
 * At the .9 mark of the glove-on-compressor animation, this places Glove on the compressor;
 * AirCompressorItem.OnGloveUsed sets both fields before calling Init.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class AirCompressorGloveAE : AnimationEventHandler {
    public AirCompressorItem AirCompressor;
    public RubberGloveItem Glove;

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    public override void Init() {
        SetLayer(0);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_UseGloveAirCompressor);
        Add(.9f, SetGloveOnCompressor);
        InitPost();
    }
    void SetGloveOnCompressor() {
        Glove.SetOnCompressor();
    }
}
