/*
 * One cached achievement: an id and an IsAchieved flag. ResolveUnlock acts only once: the first
 * call sets the flag and calls unlockAchievement, and later calls return at once. The two format
 * strings carry the achievement log tag.
 */
using UnityEngine;
using Calratec.Extensions;

public class SteamAchievement
{
    private readonly SteamAchievementID _id;

    public bool IsAchieved;

    public SteamAchievement(SteamAchievementID id)
    {
        _id = id;
    }

    private string Name
    {
        get { return _id.ToString(); }
    }

    public void ResolveGet()
    {
    }

    public void ResolveUnlock()
    {
        if (IsAchieved) return;

        IsAchieved = true;
        unlockAchievement();
    }

    private void unlockAchievement()
    {
    }

    private static string getUnlockStr()
    {
        return "UNLOCK >> Name: {0}   Success: {1}".Tag(LogTags.Achieve);
    }

    private static string getAchievementStr()
    {
        return "OnUserStatsReceived: {0}   Success: {1}   Achieved: {2}"
            .Tag(LogTags.Achieve);
    }
}
