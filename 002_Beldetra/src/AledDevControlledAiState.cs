/*
 * AledAiState subclass with no members beyond the inherited job manager and OnUpdate.
 */
using UnityEngine;
using Beldetra.Common;
using UnityWrappers;
public class AledDevControlledAiState : AledAiState
{

}
