/*
 * Registers a continuous animation event on Aled's Ladder_LadderUp state, on layer 0, that
 * re-enables foot IK at normalized time 0.82. Aled and FootIk must be set before Init.
 * AledOutsideItem turns foot IK off on entering that state.
 */
using Beldetra.Common;
using UnityEngine;
using Beldetra.Player.Move;

public class AledLadderIkAE : AnimationEventHandler
{
    [Inject] public IPlayerMoveMono Player { get; set; }

    public AledOutsideItem Aled;
    public PlayerMoveGrounder FootIk { get; set; }

    public override void Init()
    {
        SetMachineState(Aled.TheAnimatorSignals.Ladder_LadderUp);
        SetAnimator(Aled.TheAnimatorMachine.TheAnimatorReader.TheAnimator);
        SetLayer(0);
        Add(0.82f, EnableFootIk);

        SetType(EventType.Continous);

        InitPost();
    }

    private void EnableFootIk()
    {
        FootIk.EnableFootIK();
    }
}
