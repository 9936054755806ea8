/*
 * Manual harness that keeps exercising the ladder. Every frame in which the player is in the
 * Normal state, it either triggers the ladder interaction when the character is AI-controlled or
 * snaps the player to the ladder's closest destination. Pressing L moves the character to the top
 * destination.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using UnityEngine;
using Calratec;

public class AledUpAndDownLadderTest : MonoBehaviour
{
	PlayerMoveMono player;
	OutsideLadderId ladder;
	AledMoverId aled;
	Transform topStart;

	void Start()
	{
		player = Finder.FindMe<PlayerMoveMono>();
		aled = Finder.FindMe<AledMoverId>();
		ladder = Finder.FindMe<OutsideLadderId>();
		topStart = Finder.FindMe<OutsideLadderTopDestinationId>().transform;
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.L))
		{
			aled.transform.SetFullPlanerTo(topStart);
		}

		// In any state other than Normal, both branches below are skipped.
		if(player.ThePlayerSignals.GetState() != PlayerState.Normal)
			return;

		if(aled.StateController.IsAiControlled())
		{
			ladder.GenericItem.OnInteract();
		}
		else
		{
			player.transform.SetFullPlanerTo(ladder.GenericItem.GetClosestDestination());
		}
	}
}
