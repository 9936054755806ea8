/*
 * Result codes for behaviour nodes, and the delegate type that returns one.
 */
using UnityEngine;
using BehaviorLibrary;

namespace BehaviorLibrary
{
	public enum BehaviorReturnCode
	{
		Failure,
		Success,
		Running
	}

	public delegate BehaviorReturnCode BehaviorReturn();
}
