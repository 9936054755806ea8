/*
 * Bicycle item that runs its BikeMinigame each update, but only while _inLab is set. Lab-cinema
 * enter and exit signals set and clear that flag, and launching the item's animator also sets it.
 * The player's exit-bike signal forwards to the minigame's OnExit. All subscriptions live in one
 * SignalHandler created after injection and removed on deconstruction.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.Refactored;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Achievements;

public class BicycleItem : InteractiveItem
{
    #region Our IoC Dependancies, these must be resolved via linkup for this to work with Strange

    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }
    [Inject]
    public LabCinemaSignals LabSignals { get; set; }
    [Inject]
    public IAchievementManager AchievementManager { get; set; }
    #endregion

	public BikeMinigame minigame;
    bool _inLab;

    SignalHandler _signalHandler;

    [PostConstruct]
    public void OnConstruct()
    {
        _signalHandler = new SignalHandler();

        _signalHandler.AddActionToSignal(EnterLab, LabSignals.OnEnter);
        _signalHandler.AddActionToSignal(ExitLab, LabSignals.OnExit);
        // Relies on BicycleFactory.Make having assigned minigame before this signal can fire.
        _signalHandler.AddActionToSignal(ExitBike, ThePlayerSignals.ExitBike);
    }

    [Deconstruct]
    public void Deconstruct()
    {
        // Deconstruct may run without OnConstruct having created the handler.
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }


    void EnterLab()
    {
        _inLab = true;
    }

    void ExitLab()
    {
        _inLab = false;
    }

    void ExitBike()
    {
        minigame.OnExit();
    }

    #region Cusotm Methods

    protected override void animatorLauncher()
    {
        base.animatorLauncher();

        EnterLab();
    }


    #endregion

    public override void OnUpdate()
    {
        base.OnUpdate();

        // minigame stays null until the factory runs, so updates skip it until then.
        if (_inLab && minigame != null)
        {
            minigame.Update();
        }
    }

}
