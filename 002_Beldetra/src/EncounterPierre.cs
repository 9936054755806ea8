/*
 * When a collider tagged Player enters this trigger, it dispatches CaughtByPierre on the injected
 * rover signals.
 */
using UnityEngine;
using System;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;

public class EncounterPierre : View {

    [Inject] public RoverMinigameSignals TheRoverSignals { get; set; }

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag.Equals ("Player")) {
			TheRoverSignals.CaughtByPierre.Dispatch ();
		}
	}
}
