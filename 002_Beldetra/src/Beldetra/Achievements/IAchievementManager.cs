/*
 * Declares how gameplay code reports events that can count toward achievements. It has setup and
 * per-frame calls, counters such as steps, examined items, exercise time and story progress, and
 * one parameterless method for each one-off event.
 */
namespace Beldetra.Achievements
{
    using Beldetra.InteractiveItem;

    public interface IAchievementManager
    {
        void Init();

        void Update();

        void OnStep();

        /// <summary>
        /// Passes the examined item together with a count, unlike the parameterless event methods
        /// below it.
        /// </summary>
        void ExamineItem(IBeldetraItem item, int total);

        void FinishExercise(float time);

        void CrushSubbeteoPlayer();

        void UpdateStoryProgress(int progress);

        void UpdateMilestone(string id);

        void ExamineGravitySwitch();

        void StareAled();

        void PosionCup();

        void TalkGertea();

        void WrongCup();

        void CrackWindscreen();

        void FindClippy();

        void LockDriver();

        void ThrowTeaOverAled();

        void WorkoutTreadmill();

        void UseLadder();

        void FindMotor();

        void LocateFrenchCamp();

        void ExamineRocks();

        void DistractAntoine();

        void IdleLiberty();

        void ExamineCatBox();

        void SleepFrogs();

        void FailFrog();

        void SaveTypewriter();

        void CheesePlease();

        void Bubbles();

        void FinishGame();
    }
}
