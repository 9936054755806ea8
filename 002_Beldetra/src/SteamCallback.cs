/// <summary>
/// Abstract base giving each callback an overridable Init, which SteamAchievementManager calls.
/// </summary>
public abstract class SteamCallback
{
    protected SteamCallback()
    {
        
    }

    protected bool IsOurGamesId(ulong m_nGameID)
    {
        return true;
    }

    public virtual void Init()
    {
    }
}
