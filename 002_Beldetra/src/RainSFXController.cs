/*
 * Starts the rain sound when the FireIntensifiesD dialogue signal fires, and keeps it silent until
 * then by setting its volume to zero at construction.
 */
using Calratec.DialogueTrees;
using strange.extensions.mediation.impl;
using UnityEngine;

public class RainSFXController : View {

    [Inject]
    public DialogueSignalNodeSignals DialogueSignals { get; set; }

    public SFXView SFX;

    [PostConstruct]
    public void OnConstruct()
    {
        DialogueSignals.FireIntensifiesD.AddListener(StartRainSounds);
        SFX.Volume = 0f;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        DialogueSignals.FireIntensifiesD.RemoveListener(StartRainSounds);
    }

    void StartRainSounds(System.Action callback)
    {
        // Volume goes back to 1 here because construction set it to 0.
        SFX.Volume = 1f;
        SFX.Play();
        SFX.FadeIn(1f);
    }
}
