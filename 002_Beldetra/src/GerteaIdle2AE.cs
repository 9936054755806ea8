/*
 * Finds the scene's GerteaItemId and, on the Idle2 state of its first animator at layer 0,
 * dispatches PlayIdle2Audio at offset 0 as a Continous event. GerteaSFX answers that signal by
 * playing its idle2 clip.
 */
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using System;
using System.Linq;
using UnityEngine;

public class GerteaIdle2AE : AnimationEventHandler
{
    [Inject]
    public GerteaSignals gerteaSignals { get; set; }

    public override void Init()
    {
        var item = Beldetra.Common.Finder.FindId<GerteaItemId>().GenericItem;

        this.SetMachineState(item.TheAnimatorSignals.BaseLayer_Idle2);
        this.SetAnimator(item.ItemAnimators.FirstOrDefault());
        this.SetLayer(0);

        Add(0f, new Action(this.PlayAudio));
        this.SetType(EventType.Continous);
        InitPost();
    }

    private void PlayAudio()
    {
        this.gerteaSignals.PlayIdle2Audio.Dispatch();
    }
}
