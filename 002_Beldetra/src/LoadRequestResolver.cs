/// <summary>
/// Load resolver. Dispatching calls the saver's Seam_Load and ignores the bytes, and success is
/// forwarded to the current saver's OnGameLoadComplete.
/// </summary>
public class LoadRequestResolver : RequestResolver
{
    public LoadRequestResolver(SaveLoadPlugin_Seam saveLoadPlugin) : base(saveLoadPlugin)
    {
    }
    
    protected override void RequestAction(IPs4Saver saver, byte[] bytes)
    {
        if(saver!=null)
            saver.Seam_Load();
    }
    
    public override void OnRequestSuccess()
    {
        if(NowSaver!=null)
            NowSaver.OnGameLoadComplete();
    }
}
