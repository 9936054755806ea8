/*
 * AledAiState adding only a public IAledSpecifiedControl field, which is set from outside.
 */
using Beldetra.Common;
using UnityWrappers;

public class AledSpecificControlledAiState : AledAiState
{
	public IAledSpecifiedControl specifiedControl;
}
