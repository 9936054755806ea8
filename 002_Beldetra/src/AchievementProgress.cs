/*
 * Serializable records of the rock and item ids the player has examined, grouped under
 * AchievementProgress so a save file can hold both.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class AchievementProgress
{
    public RocksExamined RocksExamined = new RocksExamined();
    public ItemsExamined ItemsExamined = new ItemsExamined();
}

[Serializable]
public class RocksExamined
{
    public List<int> ExaminedIds = new List<int>();

    public void AddId(int id)
    {
        // Duplicates are ignored, so Count is the number of distinct ids; Contains scans the list
        // linearly.
        if (!ExaminedIds.Contains(id)) ExaminedIds.Add(id);
    }
    public int Count { get { return ExaminedIds.Count; } }
}

[Serializable]
public class ItemsExamined
{
    public List<int> ExaminedIds = new List<int>();

    public void AddId(int id)
    {
        if (!ExaminedIds.Contains(id)) ExaminedIds.Add(id);
    }
    public int Count { get { return ExaminedIds.Count; } }
}
