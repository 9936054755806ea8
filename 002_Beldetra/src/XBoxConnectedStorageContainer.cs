/*
 * Drives Xbox connected storage from the per-frame UpdateStorage. CreateConnectedStorage only sets
 * a flag; the next update runs the check, which retries on later frames while the saving system is
 * inactive. If storage is judged invalid, it is disposed and recreated through overridable seams.
 * When storage was created successfully for an engaged, non-returning user, one update dispatches
 * the user's ready-to-load signal.
 */
using Calratec;
using Calratec.Data;

public class XBoxConnectedStorageContainer 
{
    const string XBOX_ONE_CONTAINER_NAME = "BeldetraContainer";
    
    bool _isReturningUser;
    bool _checkConnectedStorage;
    bool _storageWasCreateSuccessfully;
    
    public XBoxConnectedStorageContainer()
    {
    }
    
    [Inject]
    public LordeNor TheOnScreenLog { get; set; }
    [Inject]
    public UserHandler TheUser{ get; set; }
    [Inject]
    public SavingGUI TheGui{ get; set; }
    
    public void CreateConnectedStorage(bool isReturningUser)
    {
        _isReturningUser = isReturningUser;
        _checkConnectedStorage = true;
    }
    
    void CheckConnectedStorage()
    {
        if (!TheGui.IsSystemActivated)
        {
            _checkConnectedStorage = true;
            return;
        }
        
        if (!isConnectedStorageValid())
        {
            Seam_ResolveConnectedStorageDispose();
            Seam_StorageCreateAsync();
        }
    }
    
    bool isConnectedStorageValid()
    {
        return true;
    }
    
    public bool IsSafeToLoad()
    {
        return _storageWasCreateSuccessfully && isConnectedStorageValid() && !_isReturningUser && TheGui.IsSystemActivated && TheUser.HasEngagedUser;
    }
    
    public void UpdateStorage()
    {
        if(IsSafeToLoad())
        {
            // Cleared before dispatching so the ready-to-load signal fires only once per
            // successful creation.
            _storageWasCreateSuccessfully = false;
            TheUser.OnReadyToLoad.Dispatch();
        }
        
        if(_checkConnectedStorage)
        {
            // Cleared before the check so the check itself can set it again to retry on the next
            // update.
            _checkConnectedStorage = false;
            CheckConnectedStorage();
        }
    }
    
    void updateLog()
    {
    }
    
    protected virtual void Seam_ResolveConnectedStorageDispose(){}
    public virtual void Seam_GetAsync<T>(XboxOneSaver<T> saver) where T : class {}
    
    public virtual void Seam_SubmitUpdatesAsync<T>(XboxOneSaver<T> saver, byte[] bytes) where T : class 
    {
        if (isConnectedStorageValid()) 
        {
        }
        else
        {
            // When storage is not valid, the submit is abandoned and the saver's icon is released.
            TheGui.FinisedWithSavingIcon(saver);
        }
    }
    
    protected virtual void Seam_StorageCreateAsync()
    {
        if(!TheUser.HasEngagedUser)
        {
            // No engaged user yet, therefore, try again
            _checkConnectedStorage = true;
            return;
        }
        //Data Made To Load
        TheGui.RequestSavingIcon(this);
    }
}
