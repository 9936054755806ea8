/*
 * Declares a MonoBehaviour type with no members, attachable to GameObjects as a component.
 */
using UnityEngine;

class SteamStatsAndAchievements : MonoBehaviour
{
    
}
