/*
 * Finds the scene's GerteaItemId and, on the MakeTea state of its first animator at layer 0,
 * dispatches PlayMakeTeaAudio at offset 0 as a Continous event. GerteaSFX answers that signal by
 * playing its makeTea clip.
 */
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using System;
using System.Linq;
using UnityEngine;

public class GerteaMakeTeaAE : AnimationEventHandler
{
    [Inject]
    public GerteaSignals gerteaSignals { get; set; }

    public override void Init()
    {
        var item = Beldetra.Common.Finder.FindId<GerteaItemId>().GenericItem;

        this.SetMachineState(item.TheAnimatorSignals.BaseLayer_MakeTea);
        this.SetAnimator(item.ItemAnimators.FirstOrDefault());
        this.SetLayer(0);

        Add(0f, new Action(this.PlayAudio));
        this.SetType(EventType.Continous);
        InitPost();
    }

    private void PlayAudio()
    {
        this.gerteaSignals.PlayMakeTeaAudio.Dispatch();
    }
}
