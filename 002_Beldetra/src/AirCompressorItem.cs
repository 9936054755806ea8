/*
 * Builds and runs the air compressor item. The factory makes it a standard metal item and, after
 * loading, calls Init, which binds the compressor animation handler to this item. Once AttachGlove
 * records a glove, the next RotateValve turns the valve without particles, inflates the glove and
 * plays the with-glove sound; otherwise it plays the no-glove sound. TurnOff returns the player to
 * the normal state only when no glove was attached, and it always clears the glove flag.
 */
using Calratec.DialogueTrees;
using Beldetra.Loader;
using System;
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(AirCompressorItem), typeof(AirCompressorItemFactory))]
[ItemFactoryLinkUp(typeof(AirCompressorItem), typeof(AirCompressorItemFactory))]
public class AirCompressorItemId : GenericItemId<AirCompressorItem> {
    /// <summary>
    /// Scene references that AirCompressorItem reads by casting TheId; GloveUsed is the dialogue
    /// played when a glove is used on the compressor.
    /// </summary>
    public DTOwner GloveUsed;
    public Transform GlovePivot;
    public CompressorValve Valve;
    public Transform GloveGroundPosition;
    public SFXView SFXSource;
    public AudioClip SFXAudioClipWithGlove;
    public AudioClip SFXNoGlove;
}
public class AirCompressorItemFactory : IItemFactory {
    private readonly AirCompressorItem _item;

    public AirCompressorItemFactory(AirCompressorItem item) {
        _item = item;
    }
    public IBeldetraItem Item {
        get {
            return _item;
        }
    }
    public void Make() {
        new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = "Compressor";
        _item.DisplayName = "AIR COMPRESSOR".ToUpper();
        _item.IsMetal = true;
    }

    public void MakePostItems() {
    }

    public void MakePostLoad() {
        _item.Init();
    }
}

public class AirCompressorItem : InteractiveItem {
    /// <summary>
    /// Set by AttachGlove and cleared by TurnOff, so an attached glove changes only the next valve
    /// cycle.
    /// </summary>
    private bool _hasRubberGlove = false;
    private RubberGloveItem RubberGlove;
    [Inject]
    public AirCompressorAE CompressorAE { get; set; }

    [Inject]
    public AirCompressorGloveAE CompressorGloveAE { get; set; }

    [Inject]
    public IPlayerMoveMono Player { get; set; }

    private Transform GlovePivot {
        get {
            return ((AirCompressorItemId)TheId).GlovePivot;
        }
    }

    private DTOwner GloveUsed {
        get {
            return ((AirCompressorItemId)TheId).GloveUsed;
        }
    }
    private CompressorValve Valve {
        get {
            return ((AirCompressorItemId)TheId).Valve;
        }
    }

    public Transform GloveGroundPosition {
        get {
            return ((AirCompressorItemId)TheId).GloveGroundPosition;
        }
    }

    public SFXView SFXSource {
        get {
            return ((AirCompressorItemId)TheId).SFXSource;
        }
    }

    public AudioClip SFXAudioClipWithGlove {
        get {
            return ((AirCompressorItemId)TheId).SFXAudioClipWithGlove;
        }
    }

    public AudioClip SFXNoGlove {
        get {
            return ((AirCompressorItemId)TheId).SFXNoGlove;
        }
    }

    public void Init() {
        CompressorAE.AirCompressor = this;
        CompressorAE.Init();
    }

    /// <summary>
    /// Both fields are assigned before Init so that the handler's .9 callback has its targets.
    /// </summary>
    public void OnGloveUsed(RubberGloveItem glove) {
        CompressorGloveAE.AirCompressor = this;
        CompressorGloveAE.Glove = glove;
        CompressorGloveAE.Init();
        GloveUsed.Play();
    }
    /// <summary>
    /// Called by the compressor handler at the .28 mark; passing the glove flag to the valve
    /// suppresses the air particles when a glove is on.
    /// </summary>
    public void RotateValve() {
        Valve.TurnOn(_hasRubberGlove);
        if (_hasRubberGlove) {
            RubberGlove.Inflate();
            SFXSource.Clip = SFXAudioClipWithGlove;
        } else {
            SFXSource.Clip = SFXNoGlove;
        }
        SFXSource.Play();
    }
    public void AttachGlove(RubberGloveItem rubberGlove) {
        _hasRubberGlove = true;
        RubberGlove = rubberGlove;
        rubberGlove.ParentAndZeroOut(GlovePivot, false);
    }
    public void SetInflatedOnGround(RubberGloveItem rubberGlove) {
        rubberGlove.ParentAndZeroOut(GlovePivot, false);
    }

    /// <summary>
    /// Called at the .95 mark. Without a glove it also ends the player's interaction; the flag
    /// resets in either case.
    /// </summary>
    public void TurnOff() {
        Valve.TurnOff();
        if (!_hasRubberGlove) {
            Player.ApplyRootMotionAndReturnToNormalState();
        }
        _hasRubberGlove = false;
    }
}
