/*
 * Relays click, enter, leave and over pointer events from this wheel option to the matching shared
 * signals, each wrapped together with the option's StayAxis.
 */
using System;
using Calratec.InputManager._View;
using UnityEngine;

public class IWheelOptionClickableView : ClickableView
{
    public Vector2 StayAxis;

	[Inject] public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	private SignalHandler theSignalHandler;

	[PostConstruct]
	public void OnSetup()
	{
		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal(DispatchMethod(PointerSignals.PointerClickInput), OnPointerClickSignal);
		theSignalHandler.AddActionToSignal(DispatchMethod(PointerSignals.PointerEnterInput), OnPointerEnterSignal);
		theSignalHandler.AddActionToSignal(DispatchMethod(PointerSignals.PointerLeaveInput), OnPointerLeaveSignal);
		theSignalHandler.AddActionToSignal(DispatchMethod(PointerSignals.PointerOverInput), OnPointerOverSignal);
	}

	protected override void OnDestroy()
	{
	    base.OnDestroy();
		// The handler is created in OnSetup, so it is still null if the view is destroyed before
		// that runs.
		if (theSignalHandler != null) theSignalHandler.RemoveAll();
	}

	/// <summary>
	/// The returned closure reads StayAxis when the event fires, so a later change to the field
	/// affects later dispatches.
	/// </summary>
	public Action<PointerEventArgs> DispatchMethod(strange.extensions.signal.impl.Signal<PointerEventArgs> theSignal)
	{
		return (args) =>
			{
                theSignal.Dispatch(new InteractionWheelEventArgs(args, StayAxis));
			};
	}
}
