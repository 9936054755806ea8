/*
 * On-screen pedal/run prompt shared by the bicycle and the treadmill. Entering either one shows
 * the canvas group with the matching label text, and leaving hides it. Foot-button presses from
 * both devices go to Peddle, which presses that foot's button. If the press is accepted, Peddle
 * marks the other foot as next. Subscriptions are made after injection and removed on destroy, and
 * the buttons reset each time the object is enabled.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;
using Beldetra.Refactored;
using UnityEngine.UI;
using Calratec.Menu;
using Calratec.InputManager.GUI;

public class BicylePromptUIView : View
{
    public BikePromptButton LeftFootButton;
    public BikePromptButton RightFootButton;

    public Text Label;

    public MenuTextSO Pedal;
    public MenuTextSO Run;

    #region Our IoC Dependancies, these must be resolved via linkup for this to work with Strange

    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }
    [Inject]
    public TreadmillSignals ThTreadmillSignals { get; set; }
    [Inject]
    public PlayerStateSignals ThePlayerSignals { get; set; }

    SignalHandler _signalHandler;
    CanvasGroupFader _canvasGroup;

    #endregion

    [PostConstruct]
    public void OnConstruct()
    {
        _signalHandler = new SignalHandler();

        // Show and Hide expect a CanvasGroupFader on this same GameObject.
        _canvasGroup = GetComponent<CanvasGroupFader>();
        _signalHandler.AddActionToSignal(ShowBike, ThePlayerSignals.Bicycle.OnEnter);
        _signalHandler.AddActionToSignal(Hide, ThePlayerSignals.Bicycle.OnExit);

        _signalHandler.AddActionToSignal(ShowTreadmill, ThePlayerSignals.Treadmill.OnEnter);
        // The treadmill hides on its own Exit signal rather than a player-state exit.
        _signalHandler.AddActionToSignal(Hide, ThTreadmillSignals.Exit);

        _signalHandler.AddActionToSignal<Foot>(Peddle, TheBicycleSignals.PeddleButtonPressed);
        _signalHandler.AddActionToSignal<Foot>(Peddle, ThTreadmillSignals.RunButtonPressed);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // OnDestroy can run without OnConstruct having made the handler.
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    public void ShowBike()
    {
        // Label must also carry a MenuText component.
        Label.GetComponent<MenuText>().SetMenuText(Pedal);
        _canvasGroup.Visible = true;
    }

    public void ShowTreadmill()
    {
        Label.GetComponent<MenuText>().SetMenuText(Run);
        _canvasGroup.Visible = true;
    }

    public void Hide()
    {
        _canvasGroup.Visible = false;
    }

    private void OnEnable()
    {
        Reset();
    }

    /// <summary>
    /// The starting state has the right foot marked next and the left not.
    /// </summary>
    void Reset()
    {
		LeftFootButton.UnsetNext();
        RightFootButton.SetNext();
        LeftFootButton.Reset();
        RightFootButton.Reset();
    }
    

    public void Peddle(Foot foot)
    {
        if (foot == Foot.Left)
        {
            // A rejected press (Press returns false) leaves which foot is next unchanged.
            if (LeftFootButton.Press())
            {
                RightFootButton.SetNext();
            }
        }
        else
        {
            if (RightFootButton.Press())
            {
                LeftFootButton.SetNext();
            }
        }
    }
}
