/// <summary>
/// Adds nothing to Id; only its distinct type lets lookups find it.
/// </summary>
public class FrogEnglishHandPivotId : Id
{
}
