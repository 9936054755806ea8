/*
 * Forwards click events unchanged to the shared PointerClickInput signal; the listener is added in
 * OnSetup and never removed.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;
using Calratec;

public class TestMouseView : Calratec.InputManager._View.ClickableView
{
	[Inject]
	public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }
	[PostConstruct]
	public void OnSetup()
	{
		OnPointerClickSignal.AddListener (DispatchClickSignal);
	}
	void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(args);
	}

}
