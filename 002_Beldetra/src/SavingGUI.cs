/*
 * Tracks which savers currently need the saving icon. A saver is added on request and removed when
 * finished; after each change, the show or hide signal fires depending on whether any savers
 * remain, followed by OnSavingGuiChanged. It also holds a storage-ready flag and whether the
 * saving system is activated, which construction sets unless the current level is the initialize
 * level.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.framework.api;
using strange.extensions.signal.impl;

public class SavingGUI
{
    public readonly List<object> SaverObjs = new List<object>();
    public Signal OnSavingGuiChanged = new Signal();
    public Signal OnLoadComplete = new Signal();
    
    [Inject]
    public LordeNor OnScreenLog { get; set; }
    [Inject]
    public LoadingIconSignals TheSignals { get; set; }
    [Inject]
    public UserHandler UserHandler { get; set; }
    
    public SavingGUI()
    {
    }
    
    public bool IsSystemActivated { get; private set; }
    public bool IsStorageReady { get; private set; }
    
    [Inject]
    public SignalHandler TheSignalHandler{ get; set; }
    
    [PostConstruct]
    public void OnPostConstruct()
    {
        IsSystemActivated = !Beldetra.Loader.LevelNames.IsInitializeLevel();
        IsStorageReady = true;
    }
    
    void onStartCreateStorage()
    {
        IsStorageReady = false;
    }
    
    void onFinishCreateStorage()
    {
        IsStorageReady = true;
    }
    
    public void RequestSavingIcon(object theObject) 
    {
        // Duplicate requests from the same saver add it only once, so a single finish clears it
        // however many requests came before.
        if(theObject != null && !SaverObjs.Contains(theObject))
            SaverObjs.Add(theObject);
        
        resolveVisibility();
        OnSavingGuiChanged.Dispatch();
    }
    
    public void FinisedWithSavingIcon(object theObject) 
    {  
        if(theObject != null && SaverObjs.Contains(theObject))
            SaverObjs.Remove(theObject);

        resolveVisibility();
        OnSavingGuiChanged.Dispatch();
    }
    
    void resolveVisibility()
    {   
        // Show or Hide is dispatched on every request and finish, even when visibility does not
        // change.
        if (IsBusy)
            TheSignals.Show.Dispatch();
        else
            TheSignals.Hide.Dispatch();
    }
    
    public bool IsBusy
    {
        get
        {
            return SaverObjs.Count > 0;
        }
    }
    
    void updateLog()
    {
    }
    
	public void ActivateSavingSystem()
	{
		IsSystemActivated = true;
	}

}
