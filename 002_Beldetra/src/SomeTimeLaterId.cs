/*
 * Holds the fade overlays and audio snapshots for the time-skip sequence. The snapshots blend over
 * 3 s into time passing and over 2 s back to normal.
 */
using UnityEngine;
using UnityEngine.Audio;

using Calratec;
using Calratec.InputManager.GUI;

public class SomeTimeLaterId : Id {

    public CanvasGroupFader BlackScreen;
    public CanvasGroupFader Text;

    public AudioMixerSnapshot Normal;
    public AudioMixerSnapshot TimePassing;

    public void SomeTimeLater()
    {
        TimePassing.TransitionTo(3f);
    }

    public void GoToNormal()
    {
        Normal.TransitionTo(2f);
    }

    public void ShowBlackScreen()
    {
        BlackScreen.Visible = true;
    }

    public void HideBlackScreen()
    {
        BlackScreen.Visible = false;
    }

    public void ShowText()
    {
        Text.Visible = true;
    }

    public void HideText()
    {
        Text.Visible = false;
    }
}
