/*
 * Internal two-state value: not_auto_rotating is 0 and the default, is_auto_rotating 1.
 */
using UnityEngine;

internal enum AutoRotateState
{
	not_auto_rotating,
	is_auto_rotating
}
