/*
 * Moves achievement progress between the session's save file and the rock and item managers, in
 * both directions: Load hands the file's records to the managers, and Save gathers them back.
 */
using UnityEngine;

public class AchievementActionPersister : ActionPersister {

    [Inject]
    public GameSession Session { get; set; }

    [Inject]
    public IRockManager RockManager { get; set; }

    [Inject]
    public IExaminedItems ExaminedItemsManager { get; set; }

    public override void Load()
    {
        // These are class references, so after Load the managers add to the same lists the save
        // file holds.
        RockManager.RocksExamined = Session.TheFile.AchievementProgress.RocksExamined;
        ExaminedItemsManager.ItemsExamined = Session.TheFile.AchievementProgress.ItemsExamined;
    }

    public override void Save()
    {
        var achievementProgress = new AchievementProgress();
        achievementProgress.RocksExamined = RockManager.RocksExamined;
        achievementProgress.ItemsExamined = ExaminedItemsManager.ItemsExamined;
        Session.TheFile.AchievementProgress = achievementProgress;
    }

    public override void Init()
    {

    }
}
