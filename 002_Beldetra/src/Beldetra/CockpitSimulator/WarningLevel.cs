/*
 * Three cockpit simulator warning levels, rising from Normal (0) to Critial (2).
 */
namespace Beldetra.CockpitSimulator
{
    public enum WarningLevel
    {
        Normal,

        Danger,

        Critial
    }
}
