/*
 * Serializes the object and hands the bytes to Ps4ConnectedStorage, which dispatches Seam_Save or
 * Seam_Load. Both are virtual and empty here, so subclasses supply the actual storage work. A save
 * holds the pending object aside and publishes it as TheObject only when the storage reports
 * success through OnGameSaveComplete. This class does not act on load completion.
 */
using Calratec;
using strange.extensions.signal.impl;
using UnityEngine;
using System.Text;
using Calratec.Data;

public class Ps4SaveLoadSaver<T> : IPs4Saver, ISaver<T> where T : class
{
    [Construct]
    public Ps4SaveLoadSaver()
    {
        Status = new PersistenceStatus();
		OnOperationComplete = new Signal();
		OnCreateNew = new Signal();
    }

    //##################################################################
    // INSTANCES
    //
    public PersistenceStatus Status { get; set; }
    public string Pref { get; set; }
    public Signal OnOperationComplete { get; set; }
    public Signal OnCreateNew { get; set; }
    public T TheObject { get; set; }

    [Inject]
    public SavingGUI TheSavingGui { get; set; }
    [Inject]
    public Ps4ConnectedStorage TheStorage { get; set; }
    [Inject]
    public GameSignals TheGameSignals { get; set; }
    
    /// <summary>
    /// Object of the save in flight. It replaces TheObject only on success, so a failed save keeps
    /// the previous object. A second save before the first completes overwrites it.
    /// </summary>
    T _disputedObj;
    readonly PS4SavedGameSlotParamsFactory _paramsFactory = new PS4SavedGameSlotParamsFactory();
    
    protected readonly ByteSerializer<T> _soloByteSerializer = new ByteSerializer<T>();
    //
    /////////////////////////////////////////////////////////////////////
    
    //##################################################################
    // PUBLICS
    //
    
    //##################################################################
    // ISaver
    //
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
    
    public byte[] ObjectToBytes(T obj)
    {
        return _soloByteSerializer.Serialize<T>(obj);
    }
    
    public T BytesToObject(byte[] bytes)
    {
        return _soloByteSerializer.Deserialize<byte[]>(bytes);
    }
    public void Update()
    {
    }
    
    public void AsyncSave(T obj)
    {
        // Stored before the hand-off so OnGameSaveComplete can publish it even if the storage
        // dispatches and completes within this call, as the editor subclass does.
        _disputedObj = obj;
        var bytes = ObjectToBytes(obj);
        TheStorage.Seam_RequestSave(this, bytes);
    }
    
    public void AsyncLoad()
    {
        // The icon stays shown until finishWithIcon runs, as EditorPs4SaveLoadSaver.Seam_Load does
        // after loading.
        requestIcon();
        TheStorage.Seam_RequestLoad(this);
    }
    //
    /////////////////////////////////////////////////////////////////////
    
    //##################################################################
    // SAVERGUI
    //
    public void FinishWithIcon()
    {
        finishWithIcon();
    }
    
    public void OnGameSaveError()
    {
        // The error path reports the operation complete and refreshes the save slots, but leaves
        // TheObject as it was.
        OnOperationComplete.Dispatch();
        TheGameSignals.RefreshSaveSlots.Dispatch();
    }
    
    void requestIcon()
    {
        TheSavingGui.RequestSavingIcon(this);
    }
    //
    /////////////////////////////////////////////////////////////////////
    
    //##################################################################
    // PRIVATES
    //
    
    //##################################################################
    // SEAMS
    //
    public virtual void Seam_Save(byte[] bytes)
    {
    }
    
    public virtual void Seam_Load()
    {
    }
    //
    /////////////////////////////////////////////////////////////////////

    public void OnGameSaveComplete()
    {
        // The icon is released and the status marked first, then the pending object is published
        // before listeners are signalled, so OnOperationComplete handlers read the new TheObject.
        finishWithIcon();
        Status.SetSave<SaverStats>(SaverStats.AsyncronousSaveComplete);
        TheObject = _disputedObj;
        OnOperationComplete.Dispatch();
        TheGameSignals.RefreshSaveSlots.Dispatch();         //after renaming saves, need to refresh
    }
    
    public void OnGameLoadComplete()
    {
        // NOT USED IN THIS CASE
    }
    
    protected void finishWithIcon()
    {
        TheSavingGui.FinisedWithSavingIcon(this);
    }
    //
    /////////////////////////////////////////////////////////////////////
    
    public override string ToString()
    {
        SaverToStringGenerator gen = new SaverToStringGenerator("PS4Saver");
        return gen.GetString(Pref);
    }
}
