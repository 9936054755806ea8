/*
 * Steam saver implementing ISaver. Save forwards to AsyncSave, which requests the saving icon
 * before saving. AsyncLoad requests the icon and then loads synchronously. Load returns the
 * TheObject it already holds.
 */
using Calratec;
using Calratec.Data;
using strange.extensions.signal.impl;
using Beldetra;

public class SteamAsyncSaver<T> : ISaver<T> where T : class
{
    int _dataLength;
    byte[] _data;
    uint _nOffset;
    
    /// <summary>
    /// Creates fresh status and signals so listeners can subscribe before any operation runs.
    /// </summary>
    public SteamAsyncSaver() : base()
    {
        Status = new PersistenceStatus();
		OnOperationComplete = new Signal();
		OnCreateNew = new Signal();
    }
    
    [Inject]
    public SavingGUI TheSavingGui{get;set;}
    
    [PostConstruct]
    public void OnPostConstruct()
    {
    }

    SaverToStringGenerator _saverToString = new SaverToStringGenerator("STEAM ASYNC");
    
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
        TheSavingGui.RequestSavingIcon(this);
        saveAsync(obj);
    }
    
    public void AsyncLoad()
    {
        // Requests the icon before loadSync runs, so the icon is shown for the duration of the
        // load.
        TheSavingGui.RequestSavingIcon(this);
        loadSync();
    }
    
    void saveAsync(T theObject)
    {
        
    }
    
    void loadAsync()
    {
    }
    
    void loadSync()
    {
        
    }
    
    public override string ToString()
    {
        return _saverToString.GetString(Pref);
    }
    
    public static bool hasDoneALoad = false;
}
