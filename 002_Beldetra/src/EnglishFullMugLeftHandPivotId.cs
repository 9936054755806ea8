/// <summary>
/// Marks the full mug's pivot that FullMugOnSleepingAledAE pins to the left hand.
/// </summary>
public class EnglishFullMugLeftHandPivotId : Id
{
}
