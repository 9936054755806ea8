/*
 * Records each examined item once, keyed by its hash code, and tells the achievement manager the
 * new distinct total only on first sight; ItemsExamined must be assigned first, as
 * AchievementActionPersister.Load does.
 */
using System.Linq;
using Beldetra.Achievements;
using strange.extensions.mediation.impl;
using UnityEngine;
using Beldetra.InteractiveItem;

public class ExaminedItemsImpl : IExaminedItems {

    [Inject]
    public IAchievementManager AchievementManager {get;set;}

    public ItemsExamined ItemsExamined { get; set; }

    public void ExamineItem(IBeldetraItem item)
    {
        if (!ItemsExamined.ExaminedIds.Contains(item.GetHashCode()))
        {
            ItemsExamined.AddId(item.GetHashCode());
            AchievementManager.ExamineItem(item, ItemsExamined.Count);
        }
    }
}
