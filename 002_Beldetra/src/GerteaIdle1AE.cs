/*
 * Finds the scene's GerteaItemId and, on the Idle1 state of its first animator at layer 0,
 * dispatches PlayIdle1Audio at offset 0 as a Continous event. GerteaSFX answers that signal by
 * playing its idle1 clip.
 */
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using System;
using System.Linq;
using UnityEngine;

public class GerteaIdle1AE : AnimationEventHandler
{
    [Inject]
    public GerteaSignals gerteaSignals { get; set; }

    public override void Init()
    {
        var item = Beldetra.Common.Finder.FindId<GerteaItemId>().GenericItem;

        this.SetMachineState(item.TheAnimatorSignals.BaseLayer_Idle1);
        this.SetAnimator(item.ItemAnimators.FirstOrDefault());
        this.SetLayer(0);

        Add(0f, new Action(this.PlayAudio));
        this.SetType(EventType.Continous);
        InitPost();
    }

    private void PlayAudio()
    {
        this.gerteaSignals.PlayIdle1Audio.Dispatch();
    }
}
