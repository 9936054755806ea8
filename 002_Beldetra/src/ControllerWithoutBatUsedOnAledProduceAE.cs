/*
 * On the no-batteries hand-controller state, only the produce half runs: at 0.57 the active
 * controller moves to the EnglishLeftHandId hand.
 */
using Calratec;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class ControllerWithoutBatUsedOnAledProduceAE : ControllerUsedOnAledBaseAE
{
	#region [Injections]

	[Inject]
	public IPlayerMoveMono thePlayer { get; set; }

	#endregion [/Injections]

	public override void Init()
	{
		SetLayer(0);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SpecialCases_HandControllerNoBatteries);
		Add(0.57f, ProduceItem);
		InitPost();
	}
}
