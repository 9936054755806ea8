/*
 * Five internal turn states; default(BigTurnState) is not_turning, which has the value 0.
 */
using UnityEngine;


internal enum BigTurnState {
	not_turning,
	should_turn_and_not_in_turn_animation,
	exit_turn_animation,
	preped_for_big_turn,
	in_turn_animation
}
