using NGS.Animation.Constraints;
using Beldetra.Common;
using Beldetra.Items.EnglishControllerHoldControllerState;
using Beldetra.Player.Move.Rig;
using UnityEngine;

/// <summary>
/// This id only marks the transform that is found by type.
/// </summary>
public class ControllerEnglishPivotId :Id
{
}
