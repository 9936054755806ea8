/*
 * Identifies the current level from the active scene's name. GetLevel translates raw scene names
 * into Levels values through a fixed table. The Is checks go the other way, comparing the active
 * scene name with a level's ToDescription string or with a given name. Those checks therefore
 * depend on the description strings matching scene names exactly.
 */
using Calratec.Extensions;
using UnityEngine.SceneManagement;

namespace Beldetra.Loader
{
    /// <summary>
    /// Get Level Names
    /// </summary>
    public class LevelNames
    {
        static string getNowSceneName()
        {
            return SceneManager.GetActiveScene().name;
        }

        public static Levels GetNowLevel()
        {
            return GetLevel(getNowSceneName());
        }

        /// <summary>
        /// Scene names differ from enum names in places: "CockpitSim" gives CockpitSimulator and
        /// "Ending" gives IpodMinigame. Any unlisted name falls through to InsideImperialise, so no
        /// name here yields Intro or Initialise.
        /// </summary>
        public static Levels GetLevel(string sceneName)
        {
            switch (sceneName)
            {
                case "TitleScreen":
                    return Levels.TitleScreen;
                case "InsideImperialise":
                    return Levels.InsideImperialise;
                case "CockpitSim":
                    return Levels.CockpitSimulator;
                case "OutsideImperialise":
                    return Levels.OutsideImperialise;
                case "Rover-Mini-Game":
                    return Levels.RoverMiniGame;
                case "Ending":
                    return Levels.IpodMinigame;
            }

            return Levels.InsideImperialise;
        }
        public static bool Is(Levels levels)
        {
            return Is(levels.ToDescription());
        }

        /// <summary>
        /// Plain string equality, which is exact and case-sensitive.
        /// </summary>
        public static bool Is(string levelName)
        {
            return getNowSceneName() == levelName;
        }

        /// <summary>
        /// is title screen or initialisation check
        /// </summary>
        /// <returns></returns>
        public static bool IsStartingLevel()
        {
            // "BeldetraSaveTests" has no Levels value, so it is checked by its raw scene name.
            return Is(Levels.TitleScreen) ||
                Is(Levels.Initialise) ||
                Is("BeldetraSaveTests");
        }

        /// <summary>
        /// is initialisation level
        /// </summary>
        /// <returns></returns>
        public static bool IsInitializeLevel()
        {
            return Is(Levels.Initialise);
        }

        /// <summary>
        /// is titlescreen?
        /// </summary>
        /// <returns></returns>
        public static bool IsTitleScreen()
        {
            return Is(Levels.TitleScreen);
        }
    }
}
