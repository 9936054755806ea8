/*
 * Implements IAchievementManager for in-editor runs by writing to the Unity console instead of
 * contacting any platform service. Each event method hands a fixed achievement title to
 * OnAchievementUnlock, which logs it, and ExamineItem and FinishExercise log their arguments. No
 * state is kept, so repeating an event logs the same line again.
 */
using Beldetra.InteractiveItem;
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

namespace Beldetra.Achievements
{
    public class EditorAchievementManager : IAchievementManager
    {
        /// <summary>
        /// Single sink for every event below; the title is appended to a fixed prefix, so changing
        /// the log format here changes it for all events.
        /// </summary>
        private void OnAchievementUnlock(string achievement)
        {
            Debug.Log("Achievemet unlock: " + achievement);
        }


        /// <summary>
        /// Only logs and keeps no state, so Init and the event methods can be called in any order.
        /// </summary>
        public void Init()
        {
            Debug.Log("Init Achievement Manager");
        }

        public void Update()
        {

        }

        #region Not Used

        public void OnStep()
        {
            
        }

        /// <summary>
        /// Concatenation uses the item's ToString, and a null item yields empty text rather than an
        /// exception.
        /// </summary>
        public void ExamineItem(IBeldetraItem item, int total)
        {
            Debug.Log("Examined: " + item + " - Total: " + total);
        }

        /// <summary>
        /// time is printed as given with a seconds label; nothing is rounded or compared against a
        /// target.
        /// </summary>
        public void FinishExercise(float time)
        {
            Debug.Log("Exercised for " + time + " seconds.");
        }

        #endregion

        #region OnEvents

        /// <summary>
        /// Each method below maps one game event to a fixed title that does not follow the method
        /// name, so search by method name when wiring events; the other achievement managers here
        /// implement the same method names.
        /// </summary>
        public void ExamineGravitySwitch()
        {
            OnAchievementUnlock("The gravity simulation switch");
        }

        public void StareAled()
        {
            OnAchievementUnlock("Every breath you take");
        }

        public void PosionCup()
        {
            OnAchievementUnlock("Inconceivable");
        }

        public void WrongCup()
        {
            OnAchievementUnlock("Sharing is caring");
        }

        public void TalkGertea()
        {
            OnAchievementUnlock("Bring me my detonators!");
        }

        public void CrackWindscreen()
        {
            OnAchievementUnlock("Call autoglass");
        }

        public void FindClippy()
        {
            OnAchievementUnlock("Don't show me this tip again");
        }

        public void LockDriver()
        {
            OnAchievementUnlock("One can never be too carefull");
        }

        public void ThrowTeaOverAled()
        {
            OnAchievementUnlock("I can't belive you've done this");
        }

        public void WorkoutTreadmill()
        {
            OnAchievementUnlock("Cardio");
        }

        public void UseLadder()
        {
            OnAchievementUnlock("What a thrill");
        }

        public void FindMotor()
        {
            OnAchievementUnlock("She's behind you!");
        }

        public void LocateFrenchCamp()
        {
            OnAchievementUnlock("Premium Engineering");
        }

        public void ExamineRocks()
        {
            OnAchievementUnlock("+1 Geology");
        }

        public void DistractAntoine()
        {
            OnAchievementUnlock("Cringer");
        }

        public void IdleLiberty()
        {
            OnAchievementUnlock("Damn you all!");
        }

        public void ExamineCatBox()
        {
            OnAchievementUnlock("While simultaneously locked");
        }

        public void SleepFrogs()
        {
            OnAchievementUnlock("Lullabies to paralyze");
        }

        public void FailFrog()
        {
            OnAchievementUnlock("Nailed it");
        }
        public void SaveTypewriter()
        {
            OnAchievementUnlock("Master of unlocking achievements");
        }

        public void CheesePlease()
        {
            OnAchievementUnlock("Cheese sir, I want some more");
        }

        public void Bubbles()
        {
            OnAchievementUnlock("Bubbles");
        }

        public void FinishGame()
        {
            OnAchievementUnlock("That's all we could afford");
        }

        public void CrushSubbeteoPlayer()
        {
            
        }

        public void UpdateStoryProgress(int progress)
        {
            
        }

        public void UpdateMilestone(string id)
        {
            
        }
        #endregion

    }
}
