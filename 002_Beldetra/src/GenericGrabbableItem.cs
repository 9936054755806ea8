/// <summary>
/// Concrete GrabbableItem with no additions, used as TestingGrabItemId's item type.
/// </summary>
public class GenericGrabbableItem : GrabbableItem
{

}
