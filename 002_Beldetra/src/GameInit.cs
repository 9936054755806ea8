/*
 * Waits 1.2 seconds after Start, then dispatches StartGame once.
 */
using UnityEngine;
using System.Collections;

public class GameInit : strange.extensions.mediation.impl.View
{
	[Inject] 
	public Calratec.GameSignals TheGameSignals {get;set;}

	private float  time ;
	private float  timer = 1.2f;


	protected override void OnStart ()
	{
		base.OnStart ();
		StartCoroutine(StartGame());
	}

	IEnumerator StartGame()
	{
		// Sums scaled deltaTime, so the delay follows game time.
		while (time < timer) {
			time += Time.deltaTime;
			yield return null;
		}

		TheGameSignals.StartGame.Dispatch();
	}
}
