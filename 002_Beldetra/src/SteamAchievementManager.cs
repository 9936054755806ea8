/*
 * Implements IAchievementManager on top of a SteamAchievements cache. OnConstruct runs Init, which
 * creates the stats-received callback around the cache and the stats-stored callback around that,
 * and initialises all three callbacks; it then subscribes Update to the background update signal.
 * Each event method goes through unlock, which marks the cached entry and raises _callStoredStats.
 * The next Update clears the flag, so any number of unlocks within one tick collapse into a single
 * pass.
 */
using Beldetra.Achievements;
using Beldetra.InteractiveItem;

class SteamAchievementManager : IAchievementManager
{
    private OnUserStatsReceivedSteamCallback _onUserStatsReceived;
    private OnUserStatsStoredSteamCallback _onUserStatsStoredSteam;

    /// <summary>
    /// Raised by every unlock call and lowered by resolveStoreStats on the next background tick.
    /// </summary>
    private bool _callStoredStats;

    private readonly SteamAchievements _achievements = new SteamAchievements();
    /// <summary>
    /// Built at field initialisation, so it exists before Init calls its Init.
    /// </summary>
    private readonly OnAchievementStoredSteamCallback _onAchievementStored = new OnAchievementStoredSteamCallback();

    [Inject]
    public Calratec.BackgroundGameSignals TheBackgroundSignals {get;set;}

    [PostConstruct]
    public void OnConstruct()
    {
        Init();
        TheBackgroundSignals.Update.AddListener(Update);
    }

    public void Init()
    {
        _onUserStatsReceived = new OnUserStatsReceivedSteamCallback(_achievements);
        // Order matters: the stored callback takes the received one, which must already exist.
        _onUserStatsStoredSteam = new OnUserStatsStoredSteamCallback(_onUserStatsReceived);


        _onUserStatsReceived.Init();
        _onUserStatsStoredSteam.Init();
        _onAchievementStored.Init();
    }

    public void Update()
    {
        resolveStoreStats();
    }

    private void resolveStoreStats()
    {
        if (!_callStoredStats)
        {
            return;
        }

        _callStoredStats = false;
    }

    public void OnStep()
    {
        // Called on each step, but ResolveUnlock ignores every call after the first.
        unlock(SteamAchievementID.HMSA_OneSmallStep);
    }

    public void ExamineItem(IBeldetraItem item, int total)
    {
    }

    public void FinishExercise(float time)
    {
    }

    #region Story Events

    public void CrushSubbeteoPlayer()
    {
        unlock(SteamAchievementID.HMSA_LegBreaker);
    }

    public void UpdateStoryProgress(int progress)
    {
    }

    public void UpdateMilestone(string id)
    {
    }
    #endregion

    #region Achievements
    /// <summary>
    /// Method names and ids differ, for example PosionCup unlocks HMSA_Sadist and CheesePlease
    /// unlocks HMSA_CheeseSir.
    /// </summary>
    public void ExamineGravitySwitch()
    {
        unlock(SteamAchievementID.HMSA_GravitySimSwitch);
    }

    public void StareAled()
    {
        unlock(SteamAchievementID.HMSA_EveryBreathYou);
    }

    public void PosionCup()
    {
        unlock(SteamAchievementID.HMSA_Sadist);
    }

    public void TalkGertea()
    {
        unlock(SteamAchievementID.HMSA_Detonators);
    }

    public void WrongCup()
    {
        unlock(SteamAchievementID.HMSA_SharingIsCaring);
    }

    public void CrackWindscreen()
    {
        unlock(SteamAchievementID.HMSA_CallAutoglass);
    }

    public void FindClippy()
    {
        unlock(SteamAchievementID.HMSA_Clippy);
    }

    public void LockDriver()
    {
        unlock(SteamAchievementID.HMSA_CarefulNow);
    }

    public void ThrowTeaOverAled()
    {
        unlock(SteamAchievementID.HMSA_CantBelieve);
    }

    public void WorkoutTreadmill()
    {
        unlock(SteamAchievementID.HMSA_CardioBruh);
    }

    public void UseLadder()
    {
        unlock(SteamAchievementID.HMSA_WhataThrill);
    }

    public void FindMotor()
    {
        unlock(SteamAchievementID.HMSA_ShesBehindYou);
    }

    public void LocateFrenchCamp()
    {
        unlock(SteamAchievementID.HMSA_Premium);
    }

    public void ExamineRocks()
    {
        unlock(SteamAchievementID.HMSA_Geology);
    }

    public void DistractAntoine()
    {
        unlock(SteamAchievementID.HMSA_Heyayayay);
    }

    public void IdleLiberty()
    {
        unlock(SteamAchievementID.HMSA_DamnYouAll);
    }

    public void ExamineCatBox()
    {
        unlock(SteamAchievementID.HMSA_Schrodingers);
    }

    public void SleepFrogs()
    {
        unlock(SteamAchievementID.HMSA_Lullaby);
    }

    public void FailFrog()
    {
        unlock(SteamAchievementID.HMSA_NailedIt);
    }

    public void SaveTypewriter()
    {
        unlock(SteamAchievementID.HMSA_MasterOfUnlocking);
    }

    public void CheesePlease()
    {
        unlock(SteamAchievementID.HMSA_CheeseSir);
    }

    public void Bubbles()
    {
        unlock(SteamAchievementID.HMSA_Bubbles);
    }

    public void FinishGame()
    {
        unlock(SteamAchievementID.HMSA_GameOver);
    }
    #endregion

    private void unlock(SteamAchievementID achievementId)
    {
        // The indexer creates the entry on first use. A second FinishGame finds IsAchieved already
        // true and returns early, yet the flag below is still raised.
        _achievements[achievementId].ResolveUnlock();
        _callStoredStats = true;
    }
}
