/*
 * Maps scenes to asset bundle names kept in each Description, which differ from the member names;
 * for example, IpodMinigame uses ending-scene-scene.
 */
namespace Beldetra.Loader
{
    using System.ComponentModel;

    public enum AssetBundles
    {
        [Description("title-scene-scene")]
        TitleScreen,

        [Description("inside-scene-scene")]
        InsideImperialise,

        [Description("cockpit-scene-scene")]
        CockpitSimulator,

        [Description("outside-scene-scene")]
        OutsideImperialise,

        [Description("rover-scene-scene")]
        RoverMiniGame,

        [Description("ending-scene-scene")]
        IpodMinigame,

        [Description("intro-scene")]
        Intro
    }
}
