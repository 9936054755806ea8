namespace Calratec.DialogueTrees
{
	/// <summary>
	/// Zero-based, unlike PS4AchievementID and SteamAchievementID, which start at 1. Translate
	/// between them explicitly.
	/// </summary>
	public enum AchievementID
	{
        FirstStep = 0,
        StareAled = 1,
        GravitySimulationSwitch = 2,
        PosionCup = 3,
        TalkGertea = 4,
        WrongCup = 5,
        CrackWindscreen = 6,
        TakeClippy = 7,
        LockDrivers = 8,
        ThrowTea = 9,
        WorkoutTreadmill = 10,
        UseLadder = 11,
        CrushSubbeteo = 12,
        FindMotor = 13,
        FindFrenchCamp = 14,
        ExamineRocks = 15,
        DistractAnotine = 16,
        IdleLiberty = 17,
        SchrodingersAchievement = 18,
        SleepFrogs = 19,
        FrogFail = 20,
        SaveTypewriter = 21,
        CheesePlease = 22,
        Bubbles = 23,
        FinishGame = 24
    }

    /// <summary>
    /// Members are numbered implicitly, so inserting one in the middle shifts every later value.
    /// </summary>
    public enum DLGEvents
    {
        ///<summary>
        /// Called any time someone speaks in current dialogue tree with info about the statement
        ///</summary>
        OnActorSpeaking,
        ///<summary>
        /// Called When dialogue options are available to select for current dialogue event
        /// </summary>
        OnDialogueOptions,
        OnDialogueStarted,
        OnDialoguePaused,
        ///<summary>
        /// Dialogue Ends, dialogue tree completes
        /// </summary>
        OnDialogueFinished
    }
}
