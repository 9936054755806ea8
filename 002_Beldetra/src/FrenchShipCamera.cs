/*
 * Dispatches the enter and exit signals for the ship scene when this cinema camera turns on and
 * off.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Beldetra.Refactored;

public class FrenchShipCamera : CinemaCameraView
{
	[Inject]
	public FrenchEncounterSignals FrenchEncounterSignals
	{
		get;
		set;
	}

	protected override void OnTurnedOn()
	{
		FrenchEncounterSignals.EnterFrenchShip.Dispatch();
	}

	protected override void OnTurnedOff()
	{
		// When the signals were never injected, turning off dispatches nothing.
		if (FrenchEncounterSignals != null)
		{
			FrenchEncounterSignals.ExitFrenchShip.Dispatch();
		}
	}
}
