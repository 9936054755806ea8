/*
 * A dialogue tree owner with no behaviour of its own.
 */
using Calratec.DialogueTrees;
using UnityEngine;

public class StepOffTreadmill : DTOwner
{
}
