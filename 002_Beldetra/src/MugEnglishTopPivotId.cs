/// <summary>
/// Marks the mug pivot FullMugUsedOnAledAE first places in the left hand.
/// </summary>
public class MugEnglishTopPivotId : Id
{
}
