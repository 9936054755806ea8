/*
 * AledAiState subclass with no members; it inherits the job manager and the empty OnUpdate.
 */
using UnityWrappers;
using UnityEngine;
using Beldetra.Common;

public class AledAiControlledAiState : AledAiState
{

}
