/*
 * Player-specific subtype of HeadLookAtTarget that adds no behavior.
 */
using UnityEngine;

public class PlayerHeadLookAtTarget : HeadLookAtTarget
{
}
