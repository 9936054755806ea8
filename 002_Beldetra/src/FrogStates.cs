/*
 * Three frog states; Normal is 0 and so the default value.
 */
using UnityEngine;

public enum FrogStates
{ 
	Normal,
	Cheddar,
	Swiss
}
