/// <summary>
/// Marks the pivot EnglishMug.PickupFull attaches to the right hand.
/// </summary>
public class MugEnglishPickupFullPivotId : Id
{
}
