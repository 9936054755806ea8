/*
 * Stores the serialized object as a Base64 string in PlayerPrefs under Pref. Saves and loads go
 * through Ps4ConnectedStorage, which calls back Seam_Save or Seam_Load. These run as coroutines on
 * the injected UnityTasks and fall back to a synchronous path when no coroutine is returned. A
 * static busy flag, read through Ps4PlayerPrefsPluginSeam, is raised for each operation and
 * lowered when it ends, which is what lets the resolvers queue requests. Auto-save prefs throttle
 * saves and delay the write.
 */
using Calratec;
using strange.extensions.signal.impl;
using UnityEngine;
using System.Collections;
using System;
using Calratec.Data;

/// <summary>
/// Plugin seam whose busy state is the static flag set by the PlayerPrefs saver, so every instance
/// reports the same value.
/// </summary>
public class Ps4PlayerPrefsPluginSeam : SaveLoadPlugin_Seam
{
    public Ps4PlayerPrefsPluginSeam()
    {}
    
    public static bool StaticIsBusy;
    public override bool IsBusy
    {
        get
        {
            return StaticIsBusy;
        }
    }
}

public class Ps4PlayerPrefsSaver<T> : IPs4Saver, ISaver<T> where T : class
{
    [Construct]
    public Ps4PlayerPrefsSaver()
    {
        Status = new PersistenceStatus();
		OnOperationComplete = new Signal();
		OnCreateNew = new Signal();
    }

    //##################################################################
    // STRING & PATHS
    //
    public PersistenceStatus Status { get; set; }
    string _perf;
    public string Pref { 
        get { return _perf; }
        set {
            _perf = value;
            // A pref whose lowercase form contains "auto" marks the saver as auto-save and gives
            // the write a SAVE_DELAY pause. Other prefs leave both at false and 0. A null value
            // throws on ToLower, and a later pref never clears auto-save.
            if(!_perf.ToLower().Contains("auto")) return;
            
            _prefIsAutoSave = true;
            _waitForSeconds = SAVE_DELAY;
        }
    }
    //
    /////////////////////////////////////////////////////////////////////
    
    //##################################################################
    // EVENTS
    //
    public Signal OnOperationComplete { get; set; }
    public Signal OnCreateNew { get; set; }
    //
    /////////////////////////////////////////////////////////////////////

    //##################################################################
    // INSTANCES
    //
    //Ps4 is not objectable
    //Therefore Converted during saving and loading process
    //Ps4 Saver can Save faster if obj is already pre-converted by superclass
    public T TheObject { get; set; }
    [Inject]
    public SavingGUI TheSavingGui { get; set; }
    [Inject]
    public Ps4ConnectedStorage TheStorage { get; set; }
    [Inject]
    public GameSignals TheGameSignals { get; set; }
    [Inject]
    public UnityTasks TheUnityTasks { get; set; }
    protected readonly ByteSerializer<T> _soloByteSerializer = new ByteSerializer<T>();
    WaitForEndOfFrame _waitForEndOfFrame = new WaitForEndOfFrame();
    /// <summary>
    /// Yield instructions kept as fields and reused by every coroutine step.
    /// </summary>
    readonly WaitForSeconds _waitForPoint5Secs = new WaitForSeconds(0.5f);
    //
    /////////////////////////////////////////////////////////////////////
    
    //##################################################################
    // AUTO-SAVE TIMING
    //
    const float SAVE_DELAY = 1f; //SAVE_DELAY of 2 or greater will request multiple icons
    /// <summary>
    /// Seconds that runSave waits before writing: SAVE_DELAY for auto-save prefs, otherwise 0.
    /// </summary>
    float _waitForSeconds;
    bool _prefIsAutoSave = false;
    const int TIME_TIL_SINCE_LAST_SAVE_REQUEST_MAX_LIMIT = 30;
    /// <summary>
    /// Starts at the limit so the first auto-save request is not throttled.
    /// </summary>
    float _timeSinceLastSaveRequest = TIME_TIL_SINCE_LAST_SAVE_REQUEST_MAX_LIMIT;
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
        // This is the only place the throttle timer advances, so AsyncSave's throttling depends on
        // this being called every frame.
        _timeSinceLastSaveRequest += Time.deltaTime;
    }
    
    public void AsyncSave(T obj)
    {
        // Auto-save requests within 30 seconds of the last accepted one are dropped, not queued.
        // Example: a request is accepted at 0 s and Update has accumulated 12 s, so a new
        // auto-save returns here; once 30 s have accumulated it goes through. Non-auto prefs are
        // never throttled.
        if (_prefIsAutoSave && _timeSinceLastSaveRequest < TIME_TIL_SINCE_LAST_SAVE_REQUEST_MAX_LIMIT) return;
        
        // The icon is requested before the hand-off because the storage may dispatch at once, and
        // the synchronous fallback releases the icon within that same call.
        requestIcon();
		var bytes = ObjectToBytes(obj);
        TheStorage.Seam_RequestSave(this, bytes);
        // The timer resets even when the storage only cached the request.
        _timeSinceLastSaveRequest = 0f;
    }
    
    public void AsyncLoad()
    {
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
    
    public virtual void Seam_Save(byte[] bytes)
    {
        // Raised here as well as in the coroutine, so the plugin reads busy from the moment the
        // resolver dispatches.
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = true;

        var coroutine = TheUnityTasks.StartCoroutine(runSave(bytes));
        if (coroutine == null) 
        {
            // If seam method not implemented, we should try the legacy saving, to prevent bugs.
            legacySave(bytes);
        }
    }
    
    public virtual void Seam_Load()
    {
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = true;
        
        var coroutine = TheUnityTasks.StartCoroutine(runLoad());
        if (coroutine == null) 
        {
            // If seam method not implemented, we should try the legacy loading, to prevent bugs.
            legacyLoad();
        }
    }
    
    void legacyLoad()
    {
        var byteStr = PlayerPrefs.GetString(Pref);
        
        // A missing or empty string leaves TheObject unchanged. Malformed Base64 is swallowed and
        // also leaves it unchanged, yet the load still reports completion.
        if(!string.IsNullOrEmpty(byteStr))
        {
            try 
            { 
                var bytes = Convert.FromBase64String(byteStr);
                TheObject = BytesToObject(bytes);
            }
            catch (FormatException e)
            {}
        }
        finishWithIcon();
        OnOperationComplete.Dispatch();
        
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = false;
    }
    
    void legacySave(byte[] bytes)
    {
        var byteStr = Convert.ToBase64String(bytes);
        
        // ------ save data to the disc! ------
        PlayerPrefs.SetString(Pref, byteStr);
        PlayerPrefs.Save();
        finishWithIcon();
        
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = false;
    }
    
    IEnumerator runLoad()
    {
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = true;

        // Waits half a second, then spreads reading, decoding and deserializing over separate
        // frames.
        yield return _waitForPoint5Secs;
        var rawBytesStr = PlayerPrefs.GetString(Pref);
        yield return _waitForEndOfFrame;
        // Malformed data becomes an empty array, which is still passed to BytesToObject.
        var bytes = resolveBytes(rawBytesStr);
        yield return _waitForEndOfFrame;
        TheObject = BytesToObject(bytes);
        yield return _waitForEndOfFrame;
        
        finishWithIcon();
        OnOperationComplete.Dispatch();
        
        // Lowering the flag lets the resolvers' next Update dispatch the next cached request.
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = false;
    }
    
    /// <summary>
    /// Decodes Base64, returning an empty array instead of throwing on malformed input.
    /// </summary>
    static byte[] resolveBytes(string rawBytes)
    {
        try 
        { 
            return Convert.FromBase64String(rawBytes);
        }
        catch (FormatException e)
        {}
        return new byte[0];
    }
    
    IEnumerator runSave(byte[] bytes)
    {
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = true;
        
        // Uses real time, so time scale does not affect the pause. For auto-save the write waits
        // about one second; with a delay of 0 the loop is skipped entirely.
        var pauseEndTime = Time.realtimeSinceStartup + _waitForSeconds;
        while (Time.realtimeSinceStartup < pauseEndTime)
        {
            yield return _waitForEndOfFrame;
        }
        var byteStr = Convert.ToBase64String(bytes);
        yield return _waitForEndOfFrame;
        // ------ save data to the disc! ------
        PlayerPrefs.SetString(Pref, byteStr);
        yield return _waitForEndOfFrame;
        PlayerPrefs.Save();
        yield return _waitForEndOfFrame;
        finishWithIcon();
        
        Ps4PlayerPrefsPluginSeam.StaticIsBusy = false;
    }
    
    public void OnGameSaveComplete()
    {
        // NOT USED IN THIS CASE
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
