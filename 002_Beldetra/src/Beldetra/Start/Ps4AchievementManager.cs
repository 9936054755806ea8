/*
 * Turns gameplay events into PS4 achievement unlocks: each event method passes one fixed
 * PS4AchievementID to the private unlock method, so every unlock goes through one place. Only the
 * parameterless event methods other than Init and Update call unlock.
 */
using Beldetra.Achievements;
using Beldetra.InteractiveItem;

namespace Beldetra.Start
{
    internal class Ps4AchievementManager : IAchievementManager
    {
        public void Init()
        {}

        public void Update()
        {}

        /// <summary>
        /// Every call requests the same OneSmallStep unlock; no step count is kept here.
        /// </summary>
        public void OnStep()
        {
            unlock(PS4AchievementID.OneSmallStep);
        }

        /// <summary>
        /// The item and total arguments are not read.
        /// </summary>
        public void ExamineItem(IBeldetraItem item, int total)
        {}

        /// <summary>
        /// The time argument is not read, so no time threshold is checked.
        /// </summary>
        public void FinishExercise(float time)
        {}

        public void CrushSubbeteoPlayer()
        {
            unlock(PS4AchievementID.LegBreaker);
        }

        /// <summary>
        /// The progress value is not read, so story progress unlocks nothing here.
        /// </summary>
        public void UpdateStoryProgress(int progress)
        {
        }

        /// <summary>
        /// Milestone ids are not read here.
        /// </summary>
        public void UpdateMilestone(string id)
        {
        }

        public void ExamineGravitySwitch()
        {
            unlock(PS4AchievementID.GravitySimSwitch);
        }

        public void StareAled()
        {
            unlock(PS4AchievementID.EveryBreathYou);
        }

        public void PosionCup()
        {
            unlock(PS4AchievementID.Sadist);
        }

        public  void TalkGertea()
        {
            unlock(PS4AchievementID.Detonators);
        }

        public  void WrongCup()
        {
            unlock(PS4AchievementID.SharingIsCaring);
        }

        public  void CrackWindscreen()
        {
            unlock(PS4AchievementID.CallAutoglass);
        }

        public  void FindClippy()
        {
            unlock(PS4AchievementID.Clippy);
        }
		
        public  void LockDriver()
		{
			unlock (PS4AchievementID.CarefulNow);
		}


		public void ThrowTeaOverAled()
		{
            unlock(PS4AchievementID.CantBelieve);
		}

		public void WorkoutTreadmill()
		{
			unlock (PS4AchievementID.CardioBruh);
		}

		public void UseLadder()
		{
            unlock(PS4AchievementID.WhataThrill);
		}

		public void FindMotor()
		{
			unlock (PS4AchievementID.ShesBehindYou);
		}

		public void LocateFrenchCamp()
		{
            unlock(PS4AchievementID.Premium);
        }

		public void ExamineRocks()
		{
			unlock (PS4AchievementID.Geology);
		}

        public void DistractAntoine()
        {
            unlock(PS4AchievementID.Heyayayay);
        }

        public void IdleLiberty()
        {
			unlock (PS4AchievementID.DamnYouAll);
        }

        public void ExamineCatBox()
        {
            unlock(PS4AchievementID.Schrodingers);
        }

        public void SleepFrogs()
        {
            unlock(PS4AchievementID.Lullaby);
        }

        public void FailFrog()
        {
            unlock(PS4AchievementID.NailedIt);
        }

        public void SaveTypewriter()
        {
            unlock(PS4AchievementID.MasterOfUnlocking);
        }

        public void CheesePlease()
        {
            unlock(PS4AchievementID.CheeseSir);
        }

        public void Bubbles()
        {
            unlock(PS4AchievementID.Bubbles);
        }

        public void FinishGame()
        {
            unlock(PS4AchievementID.GameOver);
        }

        /// <summary>
        /// The single path for every unlock in this class, so a change to how unlocks reach the
        /// platform belongs here and covers all event methods at once.
        /// </summary>
        private void unlock(PS4AchievementID achievementId)
        {}
    }
}
