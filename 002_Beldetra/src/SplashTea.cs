/*
 * Plays the "Splash" trigger animation each time the SplashTea signal fires. Listeners are removed
 * on destroy, before the base cleanup runs.
 */
using Beldetra.Common;
using UnityEngine;
using Beldetra.SpecialAction;

public class SplashTea : TriggerAnimation
{
	private SignalHandler _signalHandler;

	[Inject]
	public TeaSpillSignals TheTeaSpillSignals { get; set; }
	
	[PostConstruct]
	public void OnConstruct()
	{
		this._signalHandler = new SignalHandler();
		this.trigger = "Splash";

		this._signalHandler.AddActionToSignal(PerformAction, TheTeaSpillSignals.SplashTea);
	}

	protected override void OnDestroy()
	{
		// This is skipped when OnConstruct never ran.
		if (this._signalHandler != null)
		{
			this._signalHandler.RemoveAll();
		}

		base.OnDestroy();
	}
}
