namespace Beldetra.UI
{
    /// <summary>
    /// Menu state, with Normal as its only member.
    /// </summary>
    public enum MenuStates
    {
        Normal
    }
}
