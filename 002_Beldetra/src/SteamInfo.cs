/// <summary>
/// Holds one unsigned integer constant, APP_ID, readable without an instance.
/// </summary>
public class SteamInfo
{
    public const uint APP_ID = 0;
}
