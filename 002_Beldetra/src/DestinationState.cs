/// <summary>
/// Nine destination states; not_trying_to_get_to_destination is 0 and the default, normal is 8.
/// </summary>
public enum DestinationState
{
	not_trying_to_get_to_destination,
	nav_mesh_not_enabled,
	destination_not_set,
	auto_moving,
	auto_rotating,
	NOT_IMP,
	auto_inner_positioning,
	auto_final_positioning,
	normal
}
