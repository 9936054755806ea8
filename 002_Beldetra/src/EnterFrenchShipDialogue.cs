/*
 * Plays the ship-entry dialogue tree when the EnterFrenchShip signal fires, but only while the
 * injected washing machine item is not destroyed. The listener is added after injection and
 * removed when the object is destroyed.
 */
using Calratec.DialogueTrees;
using Beldetra.Refactored;
using strange.extensions.mediation.impl;

public class EnterFrenchShipDialogue : View
{
	public DTOwner EnterShipDialogue;

	[Inject]
	public FrenchEncounterSignals FrenchEncounterSignals
	{
		get;
		set;
	}

	[Inject]
	public WashingMachineItem WashingMachine
	{
		get;
		set;
	}

	[PostConstruct]
	public void OnConstruct()
	{
		FrenchEncounterSignals.EnterFrenchShip.AddListener(OnEnterFrenchShip);
	}

	protected override void OnDestroy()
	{
		FrenchEncounterSignals.EnterFrenchShip.RemoveListener(OnEnterFrenchShip);
		// Unsubscribes before the base teardown runs.
		base.OnDestroy();
	}

	void OnEnterFrenchShip()
	{
		// Once the machine is destroyed, entering the ship stays silent.
		if (!WashingMachine.IsDestroyed)
		{
			EnterShipDialogue.Play();
		}
	}
}
