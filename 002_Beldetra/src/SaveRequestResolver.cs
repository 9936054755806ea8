/*
 * Save resolver. Dispatching calls the saver's Seam_Save with its bytes, and success goes to the
 * current saver's OnGameSaveComplete. Errors run the corrupt-save strategy before OnGameSaveError.
 */
using Beldetra;

public class SaveRequestResolver : RequestResolver
{
    public SaveRequestResolver(SaveLoadPlugin_Seam saveLoadPlugin) : base(saveLoadPlugin)
    {
    }
    
    protected override void RequestAction(IPs4Saver saver, byte[] bytes)
    {
        if(saver!=null)
            saver.Seam_Save(bytes);
    }
    
    public override void OnRequestSuccess()
    {
        if (NowSaver != null)
            NowSaver.OnGameSaveComplete();
    }
    
    public override void OnRequestError()
    {
        new CorruptSaveErrorStrategy().HandleError(this);
        
        if (NowSaver != null)
            NowSaver.OnGameSaveError();

    }
}
