namespace Beldetra.InteractiveItem
{
    /// <summary>
    /// Item groups Default, Cockpit, Fridge and Treadmill, with None last.
    /// </summary>
    public enum ItemGroup
    {
        Default,

        Cockpit,

        Fridge,

        Treadmill,

        None
    }
}
