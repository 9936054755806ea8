/*
 * Maps levels to scene names kept in each Description. Several differ from the member name, such
 * as CockpitSimulator with CockpitSim and EndDemo with PrototypeEnd.
 */
namespace Beldetra.Loader
{
    using System.ComponentModel;

    public enum Levels
    {
        [Description("TitleScreen")]
        TitleScreen,

        [Description("InsideImperialise")]
        InsideImperialise,

        [Description("CockpitSim")]
        CockpitSimulator,

        /// <summary>
        /// EndDemo has value 3, so the numbers here stop matching AssetBundles after
        /// CockpitSimulator.
        /// </summary>
        [Description("PrototypeEnd")]
        EndDemo,

        [Description("OutsideImperialise")]
        OutsideImperialise,

        [Description("Rover-Mini-Game")]
        RoverMiniGame,

        [Description("AudioContextScene")]
        AudioContextScene,

        [Description("Ending")]
        IpodMinigame,

        [Description("Initialise")]
        Initialise,

        [Description("Intro")]
        Intro,

        [Description("LoadingScene")]
        LoadingScene
    }
}
