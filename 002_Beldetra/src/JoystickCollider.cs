/*
 * Makes the joystick clickable while the player is in the ClawMachine state. When that state is
 * entered, it blocks raycasts and subscribes pointer down to dispatch UseVirtualStick. Hover adds
 * a white highlight, leave removes it, and the virtual-stick signals set a flag. When the state is
 * exited, it stops blocking and drops those subscriptions. While the stick is in use, leaving does
 * not clear the highlight.
 */
using Calratec.InputManager._View;
using HighlightingSystem;
using Beldetra.Refactored;
using strange.extensions.mediation.impl;

public class JoystickCollider : ClickableView
{
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }
    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }

    /// <summary>
    /// Holds only the per-state subscriptions, so clearing it on exit leaves the enter and exit
    /// listeners in theSignalHandler in place.
    /// </summary>
    private SignalHandler clawStateSignalHandler;
    private SignalHandler theSignalHandler;
    private bool useVirtualStick = false;

    public Highlighter highlight;

    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        clawStateSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(OnEnterClawMachineState, ThePlayerStateSignals.ClawMachine.OnEnter);
        theSignalHandler.AddActionToSignal(OnExitClawMachineState, ThePlayerStateSignals.ClawMachine.OnExit);
    }

    private void OnEnterClawMachineState()
    {
        BlocksRaycasts = true;

        if (clawStateSignalHandler != null)
        {
            clawStateSignalHandler.AddActionToSignal<PointerEventArgs>(StartUsingStick, OnPointerDownSignal);
            
            clawStateSignalHandler.AddActionToSignal<PointerEventArgs>(ShowVirtualStick, OnPointerEnterSignal);
            clawStateSignalHandler.AddActionToSignal<PointerEventArgs>(HideVirtualStick, OnPointerLeaveSignal);

            clawStateSignalHandler.AddActionToSignal(StartUsingVirtualStick, TheClawMachineSignals.UseVirtualStick);
            clawStateSignalHandler.AddActionToSignal(StopUsingVirtualStick, TheClawMachineSignals.StopVirtualStick);
        }
    }

    private void OnExitClawMachineState()
    {
        BlocksRaycasts = false;
        if (clawStateSignalHandler != null)
            clawStateSignalHandler.RemoveAll();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null)
            theSignalHandler.RemoveAll();
        if (clawStateSignalHandler != null)
            clawStateSignalHandler.RemoveAll();
    }

    private void StartUsingVirtualStick()
    {
        useVirtualStick = true;
    }

    /// <summary>
    /// On release the highlight is set straight from IsMouseOver, because leave events were ignored
    /// during use and may have left it on.
    /// </summary>
    private void StopUsingVirtualStick()
    {
        useVirtualStick = false;
        if (IsMouseOver)
        {
            highlight.constantColor = UnityEngine.Color.white;
            highlight.ConstantOnImmediate();
        }
        else
            highlight.ConstantOffImmediate();
    }

    private void StartUsingStick(PointerEventArgs args)
    {
        TheClawMachineSignals.UseVirtualStick.Dispatch();
    }

    /// <summary>
    /// Highlights on enter even while the stick is in use, unlike the leave handler.
    /// </summary>
    private void ShowVirtualStick(PointerEventArgs args)
    {
        highlight.constantColor = UnityEngine.Color.white;
        highlight.ConstantOnImmediate();
    }

    private void HideVirtualStick(PointerEventArgs args)
    {
        if(!useVirtualStick)
            highlight.ConstantOffImmediate();
    }
}
