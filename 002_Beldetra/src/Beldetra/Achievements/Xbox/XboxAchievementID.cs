/*
 * Gives each Xbox achievement an explicit integer identifier, numbered from 1 up to 26.
 */
namespace Beldetra.Achievements.Xbox
{
    public enum XboxAchievementID
    {
        FirstStep = 1,

        StareAled = 2,

        GravitySimulationSwitch = 3,

        PosionCup = 4,

        TalkGertea = 5,

        WrongCup = 6,

        CrackWindscreen = 7,

        TakeClippy = 8,

        LockDrivers = 9,

        ThrowTea = 10,

        WorkoutTreadmill = 11,

        UseLadder = 12,

        CrushSubbeteo = 13,

        /// <summary>
        /// The values jump from 13 to 15, so no member has the value 14, and casting 14 to this
        /// enum gives an unnamed value.
        /// </summary>
        FindMotor = 15,

        FindFrenchCamp = 16,

        ExamineRocks = 17,

        DistractAnotine = 18,

        IdleLiberty = 19,

        SchrodingersAchievement = 20,

        SleepFrogs = 21,

        FrogFail = 22,

        SaveTypewriter = 23,

        CheesePlease = 24,

        Bubbles = 25,

        FinishGame = 26
    }
}
