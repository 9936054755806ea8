/*
 * Maps a level to the asset bundle that holds it, with seven levels each given the bundle of the
 * same name.
 */
using Calratec.Extensions;

namespace Beldetra.Loader
{
    public class BeldetraAssetBundles
    {
        /// <summary>
        /// Levels.Initialise has no case, so it gets the InsideImperialise bundle, as does any
        /// other value without a case.
        /// </summary>
        public static AssetBundles GetAsssetBundle(Levels level)
        {
            // Levels with no bundle of their own fall back to the InsideImperialise bundle.
            switch (level)
            {
                case Levels.TitleScreen:
                    return AssetBundles.TitleScreen;
                case Levels.InsideImperialise:
                    return AssetBundles.InsideImperialise;
                case Levels.CockpitSimulator:
                    return AssetBundles.CockpitSimulator;
                case Levels.OutsideImperialise:
                    return AssetBundles.OutsideImperialise;
                case Levels.RoverMiniGame:
                    return AssetBundles.RoverMiniGame;
                case Levels.IpodMinigame:
                    return AssetBundles.IpodMinigame;
                case Levels.Intro:
                    return AssetBundles.Intro;
                default:
                    return AssetBundles.InsideImperialise;
            }
        }
    }
}
