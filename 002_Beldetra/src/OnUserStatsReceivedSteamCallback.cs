/*
 * Callback that keeps the SteamAchievements cache passed in by SteamAchievementManager.Init, so
 * both share one instance.
 */
using Calratec.Extensions;
using UnityEngine;

public class OnUserStatsReceivedSteamCallback : SteamCallback
{
    private readonly SteamAchievements _achievements;

    public OnUserStatsReceivedSteamCallback(SteamAchievements achievements)
    {
        _achievements = achievements;
    }
}
