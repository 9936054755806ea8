/*
 * Fades a full-screen canvas to and from black on the FadeToBlack and FadeFromBlack signals,
 * through a CanvasGroupFader on the same object. A SignalHandler records both subscriptions so
 * they can be removed together on destroy.
 */
using Calratec.InputManager.GUI;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine.UI;
using BGLog = BGLogging.BGLog;
using UnityEngine;

public class BlackScreenView : View
{
    CanvasGroupFader BlackCanvas;
    SignalHandler _signalHandler;

    [Inject]
    public FadeToBlack fadeToBlackSignal { get; set; }
    [Inject]
    public FadeFromBlack fadeFromBlackSignal { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        BlackCanvas = GetComponent<CanvasGroupFader>();

        _signalHandler = new SignalHandler();
        _signalHandler.AddActionToSignal<float>(FadeFromBlack, fadeFromBlackSignal);
        _signalHandler.AddActionToSignal<float>(FadeToBlack, fadeToBlackSignal);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Guarded because OnDestroy can run on an object whose OnConstruct never ran.
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    /// <summary>
    /// A negative time, including the default −1, means a 1-second fade, while zero or more is used
    /// as given. For example, FadeToBlack(0) shows the canvas with a fade time of 0.
    /// </summary>
    public void FadeToBlack(float time = -1)
    {
        // The colour is forced to black before showing; FadeFromBlack leaves the colour as it is.
        SetCanvasColor(Color.black);

        if (time >= 0)
        {
            BlackCanvas.fadeTime = time;
        }
        else
        {
            BlackCanvas.fadeTime = 1;
        }
        BlackCanvas.Visible = true;
    }

    public void FadeFromBlack(float time = -1)
    {
        if (time >= 0)
        {
            BlackCanvas.fadeTime = time;
        }
        else
        {
            BlackCanvas.fadeTime = 1;
        }
        BlackCanvas.Visible = false;
    }

    public void SetCanvasColor(Color color)
    {
        Image graphic = BlackCanvas.GetImage();
        if (graphic != null)
        {
            graphic.color = color;
        }
    }

}
