/*
 * On the player's hand-controller state on layer 0, ProduceItem fires at 0.323 and moves the
 * controller to the EnglishLeftHandId hand. TakeItem then fires at 0.623 and passes it to Aled's
 * right hand.
 */
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class ControllerUsedOnAledAE : ControllerUsedOnAledBaseAE
{
	#region [Injections]

	[Inject]
	public IPlayerMoveMono thePlayer { get; set; }

	#endregion [/Injections]

	public override void Init()
	{
		SetLayer(0);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SpecialCases_HandController);
		Add(0.323f, ProduceItem);
		Add(0.623f, TakeItem);

		InitPost();
	}
}
