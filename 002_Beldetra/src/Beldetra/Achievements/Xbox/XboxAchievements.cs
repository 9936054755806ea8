/*
 * Implements IAchievementManager for Xbox. Construction runs Init, which starts an asynchronous
 * load of the event manifest resource, and then subscribes to the user-change and background
 * update signals. Update polls that load on each tick; once it is done, Update refreshes presence
 * and unhooks itself, so polling ends after the first completion. Event methods pass
 * XboxAchievementID values to UnlockAchievement, while milestone ids are parsed by name into
 * PresenceStringID values for UpdatePresenceString.
 */
using UnityEngine;
using Beldetra.Achievements;
using Beldetra.InteractiveItem;
using System;


namespace Beldetra.Achievements.Xbox
{
    public class XboxAchievements : IAchievementManager
    {
        #region Constants
        /// <summary>
        /// Resource path passed to Resources.LoadAsync in Init; the asset it names must load as a
        /// TextAsset for Update's cast to yield text.
        /// </summary>
        public const string EventManifest = "Events-ALRALIX.99-18F0B77E";
        public const string SandboxId = "ALRALIX.99";
        public const string PrimaryServiceConfigId = "00000000-0000-0000-0000-000000000000";
        public const string TitleIdHex = "TITLE_ID_HEX";
        #endregion

        #region Vars
        /// <summary>
        /// Async request started by Init; Update reads isDone on it every background tick, so Init
        /// must run before Update is first called.
        /// </summary>
        private ResourceRequest eventManifest;
        private bool haveRequestedSignIn = false;
        /// <summary>
        /// Presence value sent again whenever the legal session user changes and once the manifest
        /// has finished loading.
        /// </summary>
        private PresenceStringID _currentPresenceString;
        #endregion

        #region Properties

        [Inject]
        public UserHandler UserHandler { get; set; }
        [Inject]
        public Calratec.BackgroundGameSignals TheBackgroundSignals { get; set; }
        #endregion

        #region Constructor
        [PostConstruct]
        public void OnConstruct()
        {
            // Init runs before the listeners are added, so eventManifest already exists when the
            // first background Update arrives.
            Init();
            UserHandler.OnLegalSessionUserChange.AddListener(OnUserChanged);
            TheBackgroundSignals.Update.AddListener(Update);
        }

        private void OnUserChanged()
        {
            UpdatePresenceString(_currentPresenceString);
        }
        #endregion


        #region Initialize/Tick

        public void Init()
        {
            eventManifest = Resources.LoadAsync(EventManifest);
        }

        public void Update()
        {
            if (eventManifest.isDone)
            {
                if (SanityCheckApplicationSetup())
                {
                    var manifestStr = (eventManifest.asset as TextAsset).text;
                    UpdatePresenceString(_currentPresenceString);
                }
                // The listener is removed whether or not the sanity check passed, so a failed
                // check is not retried on later ticks.
                TheBackgroundSignals.Update.RemoveListener(Update);
            }
        }

        #endregion

        #region Not Used
        public void OnStep()
        {
        }

        public void ExamineItem(IBeldetraItem item, int total)
        {
        }

        public void FinishExercise(float time)
        {
        }

        public void CrushSubbeteoPlayer()
        {
        }

        public void UpdateStoryProgress(int progress)
        {
        }
        #endregion

        /// <summary>
        /// Milestone ids double as presence keys: the string is parsed by name, so it must match a
        /// PresenceStringID member.
        /// </summary>
        public void UpdateMilestone(string id)
        {
            UpdatePresenceString(id);
        }

        private void UnlockAchievement(XboxAchievementID ID)
        {
        }

        bool SanityCheckApplicationSetup()
        {
            return true;
        }

        //Used for Presence
        private PresenceStringID GetPresenceString(string storyId)
        {
            // Enum.Parse is case-sensitive here; an unknown name throws ArgumentException and a
            // null id throws ArgumentNullException, and either reaches the caller of
            // UpdateMilestone.
            return (PresenceStringID)System.Enum.Parse(typeof(PresenceStringID), storyId);
        }

        #region OnEvents
        /// <summary>
        /// Each method below forwards one event to a fixed XboxAchievementID; some ids are named
        /// differently from their methods, for example FindClippy sends TakeClippy and
        /// ExamineCatBox sends SchrodingersAchievement.
        /// </summary>
        public void ExamineGravitySwitch()
        {
            UnlockAchievement(XboxAchievementID.GravitySimulationSwitch);
        }

        public void StareAled()
        {
            UnlockAchievement(XboxAchievementID.StareAled);
        }

        public void PosionCup()
        {
            UnlockAchievement(XboxAchievementID.PosionCup);
        }

        public void TalkGertea()
        {
            UnlockAchievement(XboxAchievementID.TalkGertea);
        }

        public void WrongCup()
        {
            UnlockAchievement(XboxAchievementID.WrongCup);
        }

        public void CrackWindscreen()
        {
            UnlockAchievement(XboxAchievementID.CrackWindscreen);
        }

        public void FindClippy()
        {
            UnlockAchievement(XboxAchievementID.TakeClippy);
        }

        public void LockDriver()
        {
            UnlockAchievement(XboxAchievementID.LockDrivers);
        }

        public void ThrowTeaOverAled()
        {
            UnlockAchievement(XboxAchievementID.ThrowTea);
        }

        public void WorkoutTreadmill()
        {
            UnlockAchievement(XboxAchievementID.WorkoutTreadmill);
        }

        public void UseLadder()
        {
            UnlockAchievement(XboxAchievementID.UseLadder);
        }

        public void FindMotor()
        {
            UnlockAchievement(XboxAchievementID.FindMotor);
        }

        public void LocateFrenchCamp()
        {
            UnlockAchievement(XboxAchievementID.FindFrenchCamp);
        }

        public void ExamineRocks()
        {
            UnlockAchievement(XboxAchievementID.ExamineRocks);
        }

        public void DistractAntoine()
        {
            UnlockAchievement(XboxAchievementID.DistractAnotine);
        }

        public void IdleLiberty()
        {
            UnlockAchievement(XboxAchievementID.IdleLiberty);
        }

        public void ExamineCatBox()
        {
            UnlockAchievement(XboxAchievementID.SchrodingersAchievement);
        }

        public void SleepFrogs()
        {
            UnlockAchievement(XboxAchievementID.SleepFrogs);
        }

        public void FailFrog()
        {
            UnlockAchievement(XboxAchievementID.FrogFail);
        }

        public void SaveTypewriter()
        {
            UnlockAchievement(XboxAchievementID.SaveTypewriter);
        }

        public void CheesePlease()
        {
            UnlockAchievement(XboxAchievementID.CheesePlease);
        }

        public void Bubbles()
        {
            UnlockAchievement(XboxAchievementID.Bubbles);
        }

        public void FinishGame()
        {
            UnlockAchievement(XboxAchievementID.FinishGame);
        }
        #endregion

        /// <summary>
        /// Static, so one Guid is created when the type is first used and shared by every instance
        /// for the rest of the run.
        /// </summary>
        static private Guid GameSessionId = Guid.NewGuid();

        /// <summary>
        /// Converts the story id to the enum first, so parse failures happen before the enum
        /// overload runs.
        /// </summary>
        private void UpdatePresenceString(string storyId)
        {
            UpdatePresenceString(GetPresenceString(storyId));
        }

        private void UpdatePresenceString(PresenceStringID presenceString)
        {
        }
    }
}
