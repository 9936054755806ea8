/*
 * Empty ItemId subclass giving grabbable item ids their own type.
 */
namespace Assets.Scripts.Items
{
public class GrabbableItemId : ItemId { }	
}
