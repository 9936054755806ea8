/*
 * Marks the zone whose clips are used when no other zone is hit.
 */
using UnityEngine;

public class DefaultFootstepAudio: FootstepZone
{
}
