using UnityEngine;
using Calratec.Data;
using strange.extensions.signal.impl;

public class TestSaver<T> : ISaver<T> where T : class {

    public TestSaver() {
        Status = new PersistenceStatus();
        OnOperationComplete = new Signal();
    }

    public void Save(T theObject) {
        Status.SetSave(SaverStats.AsyncronousSaving);
        Status.SetSave(SaverStats.AsyncronousSaveComplete);
        AsyncSave(theObject);
    }

    public T Load() {
        Status.SetLoad(SaverStats.AsynchronousLoading);
        Status.SetLoad(SaverStats.AsynchronousLoadComplete);

        return TheObject;
    }

    public void Delete() {

    }
    public void Update() {


        _asyncInt++;
        // With the default of 3, the fourth Update after a reset fires. The counter keeps rising,
        // so every later Update fires again.
        if (_asyncInt > AsyncIntMax) {
            OnHasSaved();
            OnHasLoaded();
        }
    }

    void OnHasSaved() {
        Status.SetSave(SaverStats.AsyncronousSaveComplete);
    }

    void OnHasLoaded() {
        Status.SetLoad(SaverStats.AsynchronousLoadComplete);
        OnHasLoadedAction();
    }

    public void AsyncSave(T obj) {
        if (Status.isBusy())
            return;

        Status.SetSave(SaverStats.AsyncronousSaving);
        
        _asyncInt = 0;
    }

    public void AsyncLoad()
    {
        if (Status.isBusy())
            return;

        Status.SetLoad(SaverStats.AsynchronousLoading);

        _asyncInt = 0;
    }

    public void ClearLogs() {

    }

    public int AsyncIntMax = 3;
    int _asyncInt;

    /// <summary>
    /// Not sure this is a good idea, SHOULD BE USED FOR DEBUG PURPOSES ONLY!!
    /// </summary>
    public System.Action OnHasLoadedAction = () => { };

    public PersistenceStatus Status { get; set; }
    public string Pref { get; set; }
    public T TheObject { get; set; }
    public Signal OnOperationComplete { get; set; }
    public Signal OnCreateNew { get; set; }
}
