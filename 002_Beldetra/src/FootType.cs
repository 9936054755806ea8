/*
 * Left or Right, a separate type from Foot, so neither converts implicitly.
 */
using UnityEngine;

public enum FootType
{
	Left,
	Right
}
