/*
 * Internal two-state value: not_auto_moving is 0 and the default, is_auto_moving is 1.
 */
using UnityEngine;

internal enum AutoMoveState
{
	not_auto_moving,
	is_auto_moving
}
