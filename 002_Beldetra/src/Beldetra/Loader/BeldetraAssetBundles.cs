using Calratec.Extensions;

namespace Beldetra.Loader
{
    public class BeldetraAssetBundles
    {
        public static AssetBundles GetAsssetBundle(Levels level)
        {
            // Intro and Initialise have no case of their own and fall back to the
            // InsideImperialise bundle.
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
                default:
                    return AssetBundles.InsideImperialise;
            }
        }
    }
}
