/// <summary>
/// Sound view for the machine-down effect in the trip sequence.
/// </summary>
public class TripMachineDownSfx : SFXView {}
