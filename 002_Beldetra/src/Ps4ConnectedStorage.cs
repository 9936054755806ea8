/*
 * Passes PS4 save and load requests to two resolvers that share one plugin's busy flag. A request
 * runs at once when the plugin is idle and is cached otherwise. Update replays at most one cached
 * save and one cached load per call. Completion callbacks go to whichever saver each resolver
 * dispatched last. Seam_Init runs after injection.
 */
using Calratec;
using strange.extensions.signal.impl;
using UnityEngine;

public class Ps4ConnectedStorage
{
    protected SaveLoadPlugin_Seam SaveLoadPlugin;
    readonly SaveRequestResolver _saveRequestResolver;
    readonly LoadRequestResolver _loadRequestResolver;
    public Ps4ConnectedStorage(SaveLoadPlugin_Seam saveLoadPlugin)
    {
        SaveLoadPlugin = saveLoadPlugin;
        _saveRequestResolver = new SaveRequestResolver(saveLoadPlugin);
        _loadRequestResolver = new LoadRequestResolver(saveLoadPlugin);
    }
    
    [PostConstruct]
    public void OnPostConstruct()
    {
        Seam_Init();
    }
    
    //##################################################################
    // SEAM DEFINITIONS
    //
    public virtual void Seam_SetToNotBusy(){}
    protected virtual void Seam_Init() {}            // Protected: only open for instantiator and derivs
    public virtual void Seam_Terminate() {}         // Public: open for instantiator (testables)
    //
    //##################################################################
    
    public void Seam_RequestSave(IPs4Saver saver, byte[] bytes)
    {
        _saveRequestResolver.ResolveRequestCaching(saver, bytes);
    }
    
    public void Seam_RequestLoad(IPs4Saver saver)
    {
        // Loads carry an empty byte array so they fit the resolver's shared request signature.
        _loadRequestResolver.ResolveRequestCaching(saver, new byte[0]);
    }
    
    public void Update()
    {
        // The save resolver runs first. If dispatching a cached save makes the plugin busy, the
        // load resolver sees that and keeps its request cached.
        _saveRequestResolver.Update();
        _loadRequestResolver.Update();
    }
    
    public void ResolveSaveComplete()
    {
        _saveRequestResolver.OnRequestSuccess();
    }
    
    public void ResolveLoadComplete()
    {
        _loadRequestResolver.OnRequestSuccess();
    }
    
    void finishWithSaverIcons()
    {
        _saveRequestResolver.FinishWithNowSaverIcon();
        _loadRequestResolver.FinishWithNowSaverIcon();
    }
}
