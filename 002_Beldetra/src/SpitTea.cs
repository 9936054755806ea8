/*
 * TriggerAnimation subclass that adds no members of its own.
 */
using UnityEngine;
using Beldetra.SpecialAction;

public class SpitTea : TriggerAnimation
{

}
