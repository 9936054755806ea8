/// <summary>
/// SteamCallback subclass that SteamAchievementManager builds at field initialisation and later
/// initialises.
/// </summary>
public class OnAchievementStoredSteamCallback : SteamCallback
{
    public OnAchievementStoredSteamCallback() 
    {
    }
}
