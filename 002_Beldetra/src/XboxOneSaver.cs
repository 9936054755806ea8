/*
 * ISaver for Xbox connected storage that converts objects to bytes with a ByteSerializer and hands
 * the work to an injected storage container. AsyncSave and AsyncLoad show the saving icon, set the
 * saving or loading status and submit to the container. The completion handlers hide the icon and
 * mark the operation complete. A successful load deserializes the SeamGetDataMapBuffer bytes into
 * TheObject and dispatches OnOperationComplete, while a not-found result dispatches OnCreateNew.
 * Save only starts an async save, and Load returns the last loaded object without waiting.
 */
using Calratec.Data;
using Calratec.Extensions;


public class XboxOneSaver<T> : ISaver<T> where T : class {
    #region Fields

    private byte[] _bytesToSave;
    private readonly ByteSerializer<T> _soloByteSerializer = new ByteSerializer<T>();

    #endregion

    /// <summary>
    /// Marks this as the constructor the injector uses. Injected properties are set only after
    /// construction, so the async methods need a fully injected instance.
    /// </summary>
    [Construct]
    public XboxOneSaver() {
        Status = new PersistenceStatus();
        OnOperationComplete = new strange.extensions.signal.impl.Signal();
        OnCreateNew = new strange.extensions.signal.impl.Signal();
    }

    #region Properties

    public PersistenceStatus Status { get;  set;}
    public string            Pref   { get;  set;}
    public T                 TheObject         { get; set; }
    public strange.extensions.signal.impl.Signal         OnOperationComplete { get; set; }
    public strange.extensions.signal.impl.Signal         OnCreateNew         { get; set; }

    [Inject]
    public UserHandler                 TheUser            { get; set; }

    [Inject]
    public XBoxConnectedStorageContainer TheStorageContainer { get; set; }

    [Inject]
    public SavingGUI TheSavingGUI { get; set; }

    [Inject]
    public Initializer TheInitializer { get; set; }

    #endregion

    #region Public methods
    public void Save(T theObject) {
        AsyncSave(theObject);
    }

    public T Load() {
        return TheObject;
    }

    public void Delete() {
    }

    public void Update() {
    }

    #endregion

    #region Private methods
    public void AsyncSave(T obj) {
        TheSavingGUI.RequestSavingIcon(this);
        // The icon is requested before the status changes; the matching completion handler
        // releases it.
        Status.SetSave(SaverStats.AsyncronousSaving);
        var bytes = ObjectToBytes(obj);

        // Submit an async save to the storage container
        // When the save is finished OnSaveSubmitComplete will be called
        TheStorageContainer.Seam_SubmitUpdatesAsync(this, bytes);
    }

    public byte[] ObjectToBytes(T obj) {
        return _soloByteSerializer.Serialize(obj);
    }

    public T BytesToObject(byte[] bytes) {
        return _soloByteSerializer.Deserialize(bytes);
    }


    public void AsyncLoad() {
        TheSavingGUI.RequestSavingIcon(this);
        Status.SetLoad(SaverStats.AsynchronousLoading);

        // Submit an async load to the storage container
        // When the load is finished OnLoadSubmitComplete will be called
        TheStorageContainer.Seam_GetAsync(this);
    }

    public void OnSaveSubmitComplete() {
        TheSavingGUI.FinisedWithSavingIcon(this);
        Status.SetSave(SaverStats.AsyncronousSaveComplete);
    }

    private void onSuccessfulLoad(byte[] bytes) {
        TheObject = BytesToObject(bytes);
        OnOperationComplete.Dispatch();
    }

    public void OnLoadSubmitComplete(StorageResult result) {
        TheSavingGUI.FinisedWithSavingIcon(this);
        Status.SetLoad(SaverStats.AsynchronousLoadComplete);

        // A result that is neither successful nor not-found only marks the load complete;
        // TheObject keeps its previous value and no signal fires.
        if (result.IsSuccessful) {
            onSuccessfulLoad(SeamGetDataMapBuffer());
        }
        // not found result
        else if (result.IsNotFound) {
            OnCreateNew.Dispatch();
        }
    }

    /// <summary>
    /// The base version returns an empty buffer; EditorXboxOneSaver overrides it to supply real
    /// data.
    /// </summary>
    protected virtual byte[] SeamGetDataMapBuffer() {
        return new byte[0];
    }

    #endregion

    #region Debug Methods

    public override string ToString() {
        // Falls back to a placeholder when Pref is null or empty, so debug output always names
        // something.
        string pref = "~no pref~";
        if (!string.IsNullOrEmpty(Pref)) {
            pref = Pref;
        }
        return "XBSaver -> {0}".format(pref);
    }

    #endregion

}
