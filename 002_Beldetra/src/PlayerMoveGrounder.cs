/*
 * Fades the weight of a GrounderFBBIK in and out over time. EnableFootIK and DisableFootIK each
 * start a new FloatLerp toward 1 or 0, choosing the longer on-time or the shorter off-time and the
 * configured curve. Update then applies that lerp every frame.
 */
using UnityEngine;
using RootMotion.FinalIK;
using Beldetra.Common;

public class PlayerMoveGrounder : Id
{
    public AnimationCurve FootIkAnimationCurve;

    private const float FOOT_IK_LERP_ON_TIME = 0.8f;
    private const float FOOT_IK_LERP_OFF_TIME = 0.3f;

    private FloatLerp footIKLerp;

    private GrounderFBBIK _footIk;

    private float TargetFootIK
    {
        set
        {
            FootIK.solver.Update();
            // The start value is the current weight, so a fade reversed midway continues from
            // where the weight already is.
            footIKLerp = new FloatLerp(FootIK.weight, value, value > 0 ? FOOT_IK_LERP_ON_TIME : FOOT_IK_LERP_OFF_TIME, FootIkAnimationCurve);
        }
    }

    private GrounderFBBIK FootIK
    {
        get
        {
            // Looked up once through FindMe and cached for later calls.
            if (_footIk == null)
            {
                _footIk = this.FindMe<GrounderFBBIK>();
            }
            return _footIk;
        }
    }

    public void EnableFootIK()
    {
        TargetFootIK = 1f;
        // Reset on the grounder runs only when enabling, after the new lerp is created.
        FootIK.Reset();
    }
    public void DisableFootIK()
    {
        TargetFootIK = 0f;
    }

    void UpdateFootIKWeight()
    {
        // Until either method has been called no lerp exists, and the weight is left untouched.
        if (footIKLerp != null)
        {
            FootIK.weight = footIKLerp.GetValue(Time.deltaTime);
        }
    }

    void Update ()
    {
        UpdateFootIKWeight();	
	}
}
