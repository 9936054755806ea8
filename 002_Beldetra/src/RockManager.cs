/*
 * Records examined rock Ids and calls the achievement manager once the recorded count reaches six.
 */
using Beldetra.Achievements;

public class RockManager : IRockManager
{
    [Inject]
    public IAchievementManager AchievementManager { get; set; }

    public const int AchievementUnlockThreshold = 6;

    public RockManager()
    {
        RocksExamined = new RocksExamined();
    }

    public RocksExamined RocksExamined { get; set; }

    public void ExamineRock(int id)
    {
        RocksExamined.AddId(id);

        // Checked on every call, so once the count reaches 6, each later call, repeats included,
        // calls ExamineRocks again.
        if (RocksExamined.Count >= AchievementUnlockThreshold)
        {
            AchievementManager.ExamineRocks();
        }
    }
}
