/*
 * Lists twelve presence string identifiers for the Xbox achievement code. Each member carries a
 * System.ComponentModel Description whose text equals the member's own name, so reading either the
 * name or the description gives the same string.
 */
namespace Beldetra.Achievements.Xbox
{
    using System.ComponentModel;

    public enum PresenceStringID
    {
        [Description("sid_01")]
        sid_01,

        [Description("sid_02")]
        sid_02,

        [Description("sid_03")]
        sid_03,

        [Description("sid_04")]
        sid_04,

        [Description("sid_05")]
        sid_05,

        [Description("sid_06")]
        sid_06,

        [Description("sid_07")]
        sid_07,

        [Description("sid_08")]
        sid_08,

        [Description("sid_09")]
        sid_09,

        [Description("sid_10")]
        sid_10,

        [Description("sid_11")]
        sid_11,

        [Description("sid_12")]
        sid_12
    }
}
