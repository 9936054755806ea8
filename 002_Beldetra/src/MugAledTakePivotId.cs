/// <summary>
/// Marks the mug pivot that FullMugUsedOnAledAE pins to Aled's left hand.
/// </summary>
public class MugAledTakePivotId : Id { }
