/*
 * HeadLookAtTarget subclass with no members of its own.
 */
using UnityEngine;

public class AledHeadLookatTarget : HeadLookAtTarget
{

}
