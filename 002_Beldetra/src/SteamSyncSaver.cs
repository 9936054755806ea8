/*
 * Steam saver that saves and loads synchronously, requesting and releasing the saving icon around
 * each operation within the same call, so the show and hide signals fire back to back. Load
 * returns TheObject, and ToString labels the saver as STEAM SYNC with its pref.
 */
using System;
using UnityEngine;
using strange.extensions.signal.impl;
using Calratec.Data;
using Calratec.Extensions;

public class SteamSyncSaver<T> : ISaver<T> where T : class
{
    [Construct]
    public SteamSyncSaver()
    {
        Status = new PersistenceStatus();
		OnOperationComplete = new Signal();
		OnCreateNew = new Signal();
    }
    
    [PostConstruct]
    public void OnPostConstruct()
    {
    }
    
    [Inject]
    public SavingGUI TheSavingGUI{get;set;}
    
    SaverToStringGenerator _saverToString = new SaverToStringGenerator("STEAM SYNC");
    
    public PersistenceStatus Status { get; set; }
    public string Pref { get; set; }
    public Signal OnOperationComplete { get; set; }
    public Signal OnCreateNew { get; set; }
    
    public T TheObject { get; set; }
    
    public void Save(T obj)
    {
        AsyncSave(obj);
    }
    
    public T Load()
    {
        return TheObject;
    }
    
    public void Delete()
    {
    }

    public void Update()
    {
    }
    
    public void AsyncSave(T obj)
    {
        TheSavingGUI.RequestSavingIcon(this);
        saveSync(obj);
        // Released in the same call, with no queued request or busy flag involved. If saveSync
        // throws, the icon stays requested.
        TheSavingGUI.FinisedWithSavingIcon(this);
    }
    
    public void AsyncLoad()
    {
        TheSavingGUI.RequestSavingIcon(this);
        loadSync();
        TheSavingGUI.FinisedWithSavingIcon(this);
    }
    
    void saveSync(T theObject)
    {
    }
    
    void loadSync()
    {
    }
    
    string logInfo(string tag, byte[] data, bool hasCompleted)
    {
        // Builds a log line such as "slot1   DataLength: 12   HasCompleted: True". A null data
        // array throws.
        string infoString = System.String.Format("{0}   DataLength: {1}   HasCompleted: {2}", Pref, data.Length, hasCompleted);
        return infoString.Tag(LogTags.Steam, tag);
    }
    
    public override string ToString()
    {
        return _saverToString.GetString(Pref);
    }
}
