/*
 * Gives each level a numeric chunk index from 1001 to 1007.
 */
namespace Beldetra.Loader
{
    
    public static class LevelUtil
    {
        public static uint GetChunkIndex(Levels level)
        {
            if (Levels.Intro == level)
            {
                return 1001u;
            }
            if (Levels.Initialise == level)
            {
                return 1002u;
            }
            if (Levels.InsideImperialise == level)
            {
                return 1003u;
            }
            if (Levels.CockpitSimulator == level)
            {
                return 1004u;
            }
            if (Levels.RoverMiniGame == level)
            {
                return 1005u;
            }
            if (Levels.OutsideImperialise == level)
            {
                return 1006u;
            }
            if (Levels.IpodMinigame == level)
            {
                return 1007u;
            }
            // TitleScreen and any other level not tested above share 1001 with Intro.
            return 1001u;
        }
    }
}
