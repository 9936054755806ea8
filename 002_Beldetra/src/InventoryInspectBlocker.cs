/*
 * Blocker that activates its GameObject when the inventory's examine menu opens and deactivates it
 * when the menu closes, with handlers registered after injection. Pause and resume set the paused
 * flag and apply the same visibility again, so pausing neither shows nor hides the blocker. Clicks
 * reported by the base view's OnPointerClickSignal are dispatched again on the shared pointer
 * click signal.
 */
using strange.extensions.context.api;
using UnityEngine;
using Calratec.InputManager._View;
using Calratec.InputTest;
using Calratec.Scripts;

public class InventoryInspectBlocker : UIClickableView
{
    private SignalHandler _signalHandler;
    protected bool paused;

    protected bool reselectOnresume;
    private bool inspectMenuOpen;

    [Inject]
    public PauseGame pauseSignal { get; set; }

    [Inject]
    public UnpauseGame unpauseSignal { get; set; }

    [Inject]
    public InventorySignals inventorySignals { get; set; }

    [Inject]
    public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        _signalHandler = new SignalHandler();
        _signalHandler.AddActionToSignal(OnPause, pauseSignal);
        _signalHandler.AddActionToSignal(OnResume, unpauseSignal);
        _signalHandler.AddActionToSignal(OnInspect, inventorySignals.OpenExamineMenu);
        _signalHandler.AddActionToSignal(OnStopInspect, inventorySignals.CloseExamineMenu);
        _signalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal );
    }

    private void OnPause()
    {
        paused = true;
        gameObject.SetActive(inspectMenuOpen);
    }

    protected virtual void OnResume()
    {
        paused = false;
        gameObject.SetActive(inspectMenuOpen);
    }

    protected void OnInspect()
    {
        inspectMenuOpen = true;
        gameObject.SetActive(inspectMenuOpen);
    }

    protected virtual void OnStopInspect()
    {
        inspectMenuOpen = false;
        gameObject.SetActive(inspectMenuOpen);
    }

    /// <summary>
    /// Dispatches a new PointerEventArgs built from the received one, not the received instance
    /// itself.
    /// </summary>
    private void DispatchClickSignal(PointerEventArgs args)
    {
        PointerSignals.PointerClickInput.Dispatch(new PointerEventArgs(args));
    }
}
