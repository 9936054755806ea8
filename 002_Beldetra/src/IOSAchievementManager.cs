/*
 * Implements IAchievementManager through Unity's Social API. Each event method picks an id
 * constant, and UnlockAcievement reports it at 100 percent progress, logging the outcome when the
 * platform calls back. No record of unlocked ids is kept locally, so repeating an event reports
 * the same achievement again, and OnStep reports on every call.
 */
using UnityEngine;
using Beldetra.Achievements;
using Beldetra.InteractiveItem;

public class IOSAchievementManager : IAchievementManager
{
    #region Constants
    private const string BaseId = "tv.calratec.hms";
    
    /// <summary>
    /// Ids passed unchanged to Social.ReportProgress; each must equal an achievement id configured
    /// for the game on the platform.
    /// </summary>
    private const string FirstStepId = "ACHIEVEMENT_ID_FIRST_STEP";
    private const string StareAledId = "ACHIEVEMENT_ID_STARE_ALED";
    private const string GravitySimulationSwitchId = "ACHIEVEMENT_ID_GRAVITY_SWITCH";
    private const string PosionCupId = "ACHIEVEMENT_ID_POISON_CUP";
    private const string TalkGerteaId = "ACHIEVEMENT_ID_TALK_GERTEA";
    private const string WrongCupId = "ACHIEVEMENT_ID_WRONG_CUP";
    private const string CrackWindscreenId = "ACHIEVEMENT_ID_CRACK_WINDSCREEN";
    private const string TakeClippyId = "ACHIEVEMENT_ID_TAKE_CLIPPY";
    private const string LockDriversId = "ACHIEVEMENT_ID_LOCK_DRIVERS";

    private const string ThrowTeaId = "ACHIEVEMENT_ID_THROW_TEA";
    private const string WorkoutTreadmillId = "ACHIEVEMENT_ID_WORKOUT_TREADMILL";
    private const string UseLadderId = "ACHIEVEMENT_ID_USE_LADDER";
    private const string CrushSubbeteoId = "ACHIEVEMENT_ID_CRUSH_SUBBETEO";

    private const string FindMotorId = "ACHIEVEMENT_ID_FIND_MOTOR";
    private const string FindFrenchCampId = "ACHIEVEMENT_ID_FIND_FRENCH_CAMP";
    private const string ExamineRocksId = "ACHIEVEMENT_ID_EXAMINE_ROCKS";
    private const string DistractAnotineId = "ACHIEVEMENT_ID_DISTRACT_ANTOINE";
    private const string IdleLibertyId = "ACHIEVEMENT_ID_IDLE_LIBERTY";
    private const string SchrodingersAchievementId = "ACHIEVEMENT_ID_SCHRODINGERS";
    private const string SleepFrogsId = "ACHIEVEMENT_ID_SLEEP_FROGS";
    private const string FrogFailId = "ACHIEVEMENT_ID_FROG_FAIL";

    private const string SaveTypewriterId = "ACHIEVEMENT_ID_SAVE_TYPEWRITER";
    private const string CheesePleaseId = "ACHIEVEMENT_ID_CHEESE_PLEASE";
    private const string BubblesId = "ACHIEVEMENT_ID_BUBBLES";
    private const string FinishGameId = "ACHIEVEMENT_ID_FINISH_GAME";
    #endregion

    /// <summary>
    /// Progress uses Social's 0–100 percent scale, so 100 marks the achievement complete in a
    /// single report.
    /// </summary>
    private void UnlockAcievement(string id)
    {
        // The callback runs after the platform answers, so log lines can appear later than the
        // event that caused them; failures are only logged, not retried.
        UnityEngine.Social.ReportProgress(id, 100, success => {
            if (success)
                Debug.Log("You've successfully Unlocked Achievement " + id);
            else
                Debug.Log("failed to get Achievement");
        });
    }

    #region Initialize/Tick

    public void Init()
    {

    }

    public void Update()
    {
    }

    #endregion

    #region Not Used
    /// <summary>
    /// Runs on every step event, so the first-step id is reported again each time.
    /// </summary>
    public void OnStep()
    {
        UnlockAcievement(FirstStepId);
    }

    public void ExamineItem(IBeldetraItem item, int total)
    {
    }

    public void FinishExercise(float time)
    {
        
    }
    #endregion

    #region OnEvents

    /// <summary>
    /// Each method from here on forwards one event to one id constant; names differ in places, such
    /// as FindClippy sending TakeClippyId and ExamineCatBox sending SchrodingersAchievementId.
    /// </summary>
    public void CrushSubbeteoPlayer()
    {
        UnlockAcievement(CrushSubbeteoId);
    }

    public void UpdateStoryProgress(int progress)
    {

    }

    public void UpdateMilestone(string id)
    {

    }

    /// <summary>
    /// Social needs an authenticated local user for reports to succeed, and nothing in this class
    /// signs one in.
    /// </summary>
    public void ExamineGravitySwitch()
    {
        UnlockAcievement(GravitySimulationSwitchId);
    }

    public void StareAled()
    {
        UnlockAcievement(StareAledId);
    }

    public void PosionCup()
    {
        UnlockAcievement(PosionCupId);
    }

    public void TalkGertea()
    {
        UnlockAcievement(TalkGerteaId);
    }

    public void WrongCup()
    {
        UnlockAcievement(WrongCupId);
    }

    public void CrackWindscreen()
    {
        UnlockAcievement(CrackWindscreenId);
    }

    public void FindClippy()
    {
        UnlockAcievement(TakeClippyId);
    }

    public void LockDriver()
    {
        UnlockAcievement(LockDriversId);
    }

    public void ThrowTeaOverAled()
    {
        UnlockAcievement(ThrowTeaId);
    }

    public void WorkoutTreadmill()
    {
        UnlockAcievement(WorkoutTreadmillId);
    }

    public void UseLadder()
    {
        UnlockAcievement(UseLadderId);
    }

    public void FindMotor()
    {
        UnlockAcievement(FindMotorId);
    }

    public void LocateFrenchCamp()
    {
        UnlockAcievement(FindFrenchCampId);
    }

    public void ExamineRocks()
    {
        UnlockAcievement(ExamineRocksId);
    }

    public void DistractAntoine()
    {
        UnlockAcievement(DistractAnotineId);
    }

    public void IdleLiberty()
    {
        UnlockAcievement(IdleLibertyId);
    }

    public void ExamineCatBox()
    {
        UnlockAcievement(SchrodingersAchievementId);
    }

    public void SleepFrogs()
    {
        UnlockAcievement(SleepFrogsId);
    }

    public void FailFrog()
    {
        UnlockAcievement(FrogFailId);
    }

    public void SaveTypewriter()
    {
        UnlockAcievement(SaveTypewriterId);
    }

    public void CheesePlease()
    {
        UnlockAcievement(CheesePleaseId);
    }

    public void Bubbles()
    {
        UnlockAcievement(BubblesId);
    }

    public void FinishGame()
    {
        UnlockAcievement(FinishGameId);
    }
    #endregion
}
