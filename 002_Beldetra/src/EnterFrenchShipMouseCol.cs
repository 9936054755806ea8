/*
 * Turns a click on this collider into a navigation click. OnSetup routes OnPointerClickSignal to
 * DispatchClickSignal, which re-dispatches PointerClickInput with NavigationArrowEventArgs
 * carrying Destination's world position. OnDestroy removes the handler after the base teardown.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager._View;

public class EnterFrenchShipMouseCol : ClickableView
{
    [Inject] public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }
    public Transform Destination;

    SignalHandler theSignalHandler = new SignalHandler();

    [PostConstruct]
    public void OnSetup()
    {
        theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        theSignalHandler.RemoveAll();
    }

    void DispatchClickSignal(PointerEventArgs args)
    {
        PointerSignals.PointerClickInput.Dispatch(new NavigationArrowEventArgs(args, Destination.position));
    }
}
