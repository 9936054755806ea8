/*
 * Editor variant of the Xbox connected storage container. It simulates storage creation with a
 * delayed AsyncSim callback and serves gets and submits from a BareAsyncSaver that uses the
 * saver's Pref.
 */
using Calratec;
using Calratec.Data;

public class EditorXBoxConnectedStorageContainer : XBoxConnectedStorageContainer 
{
    public EditorXBoxConnectedStorageContainer() : base()
    {}

    protected override void Seam_StorageCreateAsync()
    {
        // SIM!
        var sim = new AsyncSim();
        // After the delay given by the argument 60, clears this container's saving icon and tells
        // the user handler that loading may begin.
        sim.StartAsync(() =>
        {
            TheGui.FinisedWithSavingIcon(this);
            TheUser.OnReadyToLoad.Dispatch();
        }, 60);
    }
    
    public override void Seam_GetAsync<T>(XboxOneSaver<T> saver) 
    {
        // SIMULATION:
        var prefSaver = new BareAsyncSaver<T>();
        prefSaver.Pref = saver.Pref;
        prefSaver.OnLoadComplete = () => {
            // Always reports a raw result of zero, which StorageResult treats as success.
            saver.OnLoadSubmitComplete(new StorageResult(0));
        };
        prefSaver.AsyncLoad();
    }
    
    public override void Seam_SubmitUpdatesAsync<T>(XboxOneSaver<T> saver, byte[] bytes)
    {
        T theObject = saver.BytesToObject(bytes);

        // SIM:
        var prefSaver = new BareAsyncSaver<T>();
        prefSaver.Pref = saver.Pref;
        prefSaver.OnSaveComplete = saver.OnSaveSubmitComplete;
        prefSaver.Save(theObject);
    }
    
    protected override void Seam_ResolveConnectedStorageDispose(){}
}
