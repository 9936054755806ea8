/// <summary>
/// Adds no members to Id; its type alone identifies it.
/// </summary>
public class IWInteractLookActivatedId : Id
{
}
