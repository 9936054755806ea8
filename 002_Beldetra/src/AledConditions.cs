/*
 * NodeCanvas condition tasks in the BELDETRA/Aled AI category. On every check, each task looks up
 * the AledMoverId through AledFinder. It then returns one of the mover's flags or a query on its
 * StateController, sight or player-check helpers. No task caches the mover, so if Find returns
 * null, OnCheck throws a NullReferenceException. These conditions do not read
 * AledFinder.ShouldBypass.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using Beldetra.Common;
using Beldetra.Player;
using Beldetra.Player.Move;
using UnityEngine;
using UnityEngine.AI;

public static class AledFinder
{
    /// <summary>
    /// Defaults to true; each action task that tests it then skips its mover call and just ends
    /// with success.
    /// </summary>
    public static bool ShouldBypass = true;
    /// <summary>
    /// Resolves the mover afresh through Finder.FindMe on every call; nothing is cached.
    /// </summary>
    public static AledMoverId Find()
    {
        return Finder.FindMe<AledMoverId>();
    }
}

/// <summary>
/// Empty; the conditions live in the separate ConditionTask classes that follow.
/// </summary>
public class AledAiConditions
{
}


[Category("BELDETRA/Aled AI")]
public class IsPositioningToCamera : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        // Routed through StateController, whereas IsBesidePlayer below reads a member of the mover
        // directly.
        return aledMoverId.StateController.IsPositioningToCamera();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsBesidePlayer : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.IsBesidePlayer;
	}
}

[Category("BELDETRA/Aled AI")]
public class IsSeeingPlayer : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        // Sight comes from the mover's TheAledSight helper, not from a mover field.
        return aledMoverId.TheAledSight.IsSeeingPlayer();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsWithinPlayerRange : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.IsWithinPlayerRange();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsWheelOpen : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.IsWheelOpen();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsAiControlled : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.StateController.IsAiControlled();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsDevControlled : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.StateController.IsDevControlled();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsSpecificControlled : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.StateController.IsSpecificControlled();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsCompletelySpecificControlled : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.IsCompletelySpecificControlled();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsAllowedToMovePastThePlayer : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.IsAllowedToMovePastThePlayer();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsWheelOnAledItem : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        // Despite the task's name, the query it makes is IsWheelOnAledOutsideItem.
        return aledMoverId.IsWheelOnAledOutsideItem();
	}
}

[Category("BELDETRA/Aled AI")]
public class IsPlayerInNormalState : ConditionTask
{
	protected override bool OnCheck()
	{
        var aledMoverId = AledFinder.Find();
        return aledMoverId.ThePlayerChecks.IsPlayerInNormalState();
	}
}
