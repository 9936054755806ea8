/*
 * Makes a clickable object act as the claw machine's press button while the player is in the
 * ClawMachine state. When that state is entered, the button starts blocking raycasts. It then
 * subscribes a click to dispatch Select.OnUp, hover to a white highlight and the virtual-stick
 * signals to a flag. When the state is exited, it stops blocking and drops those subscriptions.
 * While the virtual stick is in use, hovering leaves the highlight alone.
 */
using Calratec.InputManager._View;
using HighlightingSystem;
using Beldetra.Refactored;
using strange.extensions.mediation.impl;

public class ButtonCollider : ClickableView
{
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }
    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }

    /// <summary>
    /// Holds only the subscriptions made on entering the ClawMachine state. RemoveAll on exit
    /// clears these while the enter and exit listeners in theSignalHandler stay.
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
            clawStateSignalHandler.AddActionToSignal<PointerEventArgs>(PressButton, OnPointerClickSignal);

            clawStateSignalHandler.AddActionToSignal<PointerEventArgs>(HighlightButton, OnPointerEnterSignal);
            clawStateSignalHandler.AddActionToSignal<PointerEventArgs>(UnhighlightButton, OnPointerLeaveSignal);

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

    /// <summary>
    /// Clears both handlers, which covers the object going away while still in the ClawMachine
    /// state.
    /// </summary>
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

    private void StopUsingVirtualStick()
    {
        useVirtualStick = false;
        // Once the stick is released, a button still under the pointer gets its highlight back,
        // fading in over 0.25 rather than at once.
        if (IsMouseOver)
        {
            highlight.constantColor = UnityEngine.Color.white;
            highlight.ConstantOn(0.25f);
        }
    }

    private void PressButton(PointerEventArgs args)
    {
        TheClawMachineSignals.Select.OnUp.Dispatch();
    }

    private void HighlightButton(PointerEventArgs args)
    {
        if (!useVirtualStick)
        {
            highlight.constantColor = UnityEngine.Color.white;
            highlight.ConstantOnImmediate();
        }
    }

    private void UnhighlightButton(PointerEventArgs args)
    {
        if (!useVirtualStick)
            highlight.ConstantOffImmediate();
    }
}
