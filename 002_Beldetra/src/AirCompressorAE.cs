/*
 * Forwards two moments of the player's compressor animation to the AirCompressorItem in
 * AirCompressor: the valve turns at the .28 mark and the compressor shuts off at .95.
 * AirCompressor must therefore be set before Init.
 */
using Beldetra.Common;
using Beldetra.Player.Move;

public class AirCompressorAE : AnimationEventHandler {
    public AirCompressorItem AirCompressor;

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    public override void Init() {
        SetLayer(0);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Compressor);
        Add(.28f, RotateValve);
        Add(.95f, TurnOff);

        SetType(EventType.Continous);
        InitPost();
    }
    void RotateValve() {
        AirCompressor.RotateValve();
    }

    void TurnOff() {
        AirCompressor.TurnOff();
    }
}
