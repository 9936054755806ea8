/*
 * Plays the Gertea sound effects through one SFXView. On construction it maps PlayIdle1Audio,
 * PlayIdle2Audio and PlayMakeTeaAudio to their clips and maps StopAudio to Stop. OnDestroy removes
 * every mapping.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.InteractiveItem;
using Calratec.Scripts;
using Calratec;

public class GerteaSFX : BGView
{
    public SFXView audioSource;
    public AudioClip idle1;
    public AudioClip idle2;
    public AudioClip makeTea;

    [Inject]
    public GerteaSignals gerteaSignals { get; set; }

    SignalHandler signalHandler;

    [PostConstruct]
    public void OnConstruct() 
    {
        this.signalHandler = new SignalHandler();

        this.signalHandler.AddActionToSignal(() => {  this.PlayAudio(this.idle1); }, this.gerteaSignals.PlayIdle1Audio);
        this.signalHandler.AddActionToSignal(() => {  this.PlayAudio(this.idle2); }, this.gerteaSignals.PlayIdle2Audio);
        this.signalHandler.AddActionToSignal(() => {  this.PlayAudio(this.makeTea); }, this.gerteaSignals.PlayMakeTeaAudio);
        this.signalHandler.AddActionToSignal(() => {  this.Stop(); }, this.gerteaSignals.StopAudio);
    }

    /// <summary>
    /// RemoveAll detaches the four lambdas, so a destroyed view stops receiving the shared signals.
    /// </summary>
    public void OnDestroy()
    {
        this.signalHandler.RemoveAll();
    }

    /// <summary>
    /// Does nothing when the SFXView or the clip is unassigned; otherwise the new clip replaces the
    /// current one before TryPlay.
    /// </summary>
    public void PlayAudio(AudioClip clip)
    {
        if (this.audioSource != null && clip != null) 
        {
            this.audioSource.SetClip(clip);
            this.audioSource.TryPlay();
        }
    }
    public void Stop()
    {
        if (this.audioSource != null) 
        {
            this.audioSource.Stop();
        }
    }
}
