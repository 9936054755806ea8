/*
 * Shows or hides the tea spill effect object in response to the start and stop signals. It hides
 * itself right after construction until the start signal fires.
 */
using strange.extensions.mediation.impl;
using Beldetra.Common;
using UnityEngine;

public class SpillTeaParticleEffect : View
{
	private SignalHandler _signalHandler;

	[Inject]
	public TeaSpillSignals teaSpillSignals { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		this._signalHandler = new SignalHandler();
		this._signalHandler.AddActionToSignal(Play, teaSpillSignals.StartParticleEffects);
		this._signalHandler.AddActionToSignal(Stop, teaSpillSignals.StopParticleEffects);
		Stop();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		// This is null when the object is destroyed before OnConstruct has run.
		if (this._signalHandler != null)
		{
			this._signalHandler.RemoveAll();
		}
	}

	public void Play()
	{
		gameObject.SetActive(true);
	}

	public void Stop()
	{
		gameObject.SetActive(false);
	}
}
