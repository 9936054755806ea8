/*
 * Editor Xbox saver whose load buffer is a quick load under the same Pref, reserialized to bytes.
 */
using Calratec.Data;


public class EditorXboxOneSaver<T> : XboxOneSaver<T> where T : class {
    protected override byte[] SeamGetDataMapBuffer() {
        BareAsyncSaver<T> saver = new BareAsyncSaver<T>();
        saver.Pref = Pref;
        T obj = saver.QuickLoad();
        return ObjectToBytes(obj);
    }
}
