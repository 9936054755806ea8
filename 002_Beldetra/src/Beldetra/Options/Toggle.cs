/*
 * Option values On and Off; On is 0, so it is the default.
 */
namespace Beldetra.Options
{
    using System.ComponentModel;

    public enum Toggle
    {
        [Description("On")]
        On,

        [Description("Off")]
        Off
    }
}
