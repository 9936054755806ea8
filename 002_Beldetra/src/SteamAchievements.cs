/*
 * Lazily filled map from SteamAchievementID to SteamAchievement. The indexer and
 * PopulateAchievements both go through getValue, which creates and stores an entry on first
 * request, so lookups never miss.
 */
using System.Collections.Generic;
using System;

public class SteamAchievements
{
    private readonly Dictionary<SteamAchievementID, SteamAchievement> _achievements = new Dictionary<SteamAchievementID, SteamAchievement>();

    public void PopulateAchievements()
    {
        var achievementIds = Enum.GetValues(typeof(SteamAchievementID));
        // Walks every value of the enum, creating any entries still missing and calling ResolveGet
        // on each.
        for (var i = 0; i < achievementIds.Length; i++)
        {
            var achievementId = (SteamAchievementID)achievementIds.GetValue(i);
            var achievement = getValue(achievementId);
            achievement.ResolveGet();
        }
    }

    public SteamAchievement this[SteamAchievementID id]
    {
        get { return getValue(id); }
    }

    private SteamAchievement getValue(SteamAchievementID id)
    {
        SteamAchievement achievement;
        if (_achievements.TryGetValue(id, out achievement))
        {
            return achievement;
        }

        achievement = new SteamAchievement(id);
        _achievements.Add(id, achievement);

        return achievement;
    }
}
