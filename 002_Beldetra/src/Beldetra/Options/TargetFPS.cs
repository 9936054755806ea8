namespace Beldetra.Options
{
    using System.ComponentModel;

    /// <summary>
    /// Frame rate targets whose display text sits in Description: 30, 60, Vsync On.
    /// </summary>
    public enum TargetFPS
    {
        [Description("30")]
        T30,

        [Description("60")]
        T60,

        [Description("Vsync On")]
        VSync
    }
}
