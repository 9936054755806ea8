/*
 * Groups settable references to an Antoine item, two rock-use objects, encounter signals and a
 * stop switch.
 */
using Beldetra.InteractiveItem;

public interface IOutsideRockDependencies
{
	AntoineItem Antoine { get; set; }
	RockOnAntoineAE UseOnAntoineAE { get; set; }
	RockOnStopSwitchAE RockStopSwitchAE { get; set; }
	FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }
	EmergencyStopSwitchItem StopSwitch { get; set; }
}
