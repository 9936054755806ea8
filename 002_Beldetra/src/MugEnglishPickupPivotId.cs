/// <summary>
/// Marks the pivot EnglishMug.Pickup attaches to the right hand.
/// </summary>
public class MugEnglishPickupPivotId : Id
{

}
