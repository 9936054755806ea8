/*
 * Editor variant of the PS4 save/load saver. It routes loads and saves through a BareAsyncSaver
 * that uses the same Pref, then signals completion and releases the storage busy flag.
 */
using Calratec.Data;
using UnityEngine;

public class EditorPs4SaveLoadSaver<T> : Ps4SaveLoadSaver<T> where T : class
{
    public EditorPs4SaveLoadSaver() : base()
    {}
    
    //##################################################################
    // SEAM
    //
    
    public override void Seam_Load()
    {
        var saver = new BareAsyncSaver<T>();
        saver.Pref = Pref;
        var obj = saver.QuickLoad();
        // Round-trips the loaded object through ObjectToBytes and BytesToObject, the same
        // conversion Seam_Save applies to incoming bytes.
        var bytes = ObjectToBytes(obj);
        TheObject = BytesToObject(bytes);
        finishWithIcon();
        OnOperationComplete.Dispatch();
        TheStorage.Seam_SetToNotBusy();
    }
    
    public override void Seam_Save(byte[] bytes)
    {
        T obj = BytesToObject(bytes);
        var saver = new BareAsyncSaver<T>();
        saver.Pref = Pref;
        saver.Save(obj);
        OnGameSaveComplete();
        TheStorage.Seam_SetToNotBusy();
    }
    //
    //##################################################################
}
