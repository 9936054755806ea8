/*
 * Callback that keeps the stats-received callback given to its constructor;
 * SteamAchievementManager.Init builds that callback first and passes it here.
 */
using Calratec.Extensions;
using UnityEngine;

public class OnUserStatsStoredSteamCallback : SteamCallback
{
    private readonly OnUserStatsReceivedSteamCallback _onUserStatsReceivedCallback;

    public OnUserStatsStoredSteamCallback(OnUserStatsReceivedSteamCallback onUserStatsReceivedCallback)
    {
        _onUserStatsReceivedCallback = onUserStatsReceivedCallback;
    }
}
