/*
 * Defines the plugin busy contract and a resolver that runs a request at once or, while the plugin
 * is busy, caches it keyed by saver. Update dispatches at most one cached request per call. The
 * last dispatched saver and bytes are remembered so success and icon callbacks reach that saver.
 */
using System.Collections.Generic;

public abstract class SaveLoadPlugin_Seam
{
    public abstract bool IsBusy{get;}
}

public class RequestResolver
{
    readonly SaveLoadPlugin_Seam _saveLoadPlugin;
    readonly Dictionary<IPs4Saver, byte[]> _requests = new Dictionary<IPs4Saver, byte[]>();
    public IPs4Saver NowSaver;
    public byte[] NowBytes;
    readonly byte[] _emptyBytes = new byte[0];
    
    public RequestResolver(SaveLoadPlugin_Seam saveLoadPlugin)
    {
        _saveLoadPlugin = saveLoadPlugin;
    }
    
    protected bool IsBusy
    {
        get
        {
            return _saveLoadPlugin.IsBusy;
        }
    }
    
    public void ResolveRequestCaching(IPs4Saver saver)
    {
        ResolveRequestCaching(saver, _emptyBytes);
    }
    
    public void ResolveRequestCaching(IPs4Saver saver, byte[] bytes)
    {
        if (IsBusy)
            cacheRequest(_requests, saver, bytes);
        else
            CallRequestAction(saver, bytes);
    }
    
    void cacheRequest(Dictionary<IPs4Saver, byte[]> requests, IPs4Saver saver, byte[] bytes)
    {
        // A repeated request from the same saver replaces its bytes instead of queuing twice; for
        // example, saves with bytes A then B leave only B.
        if(requests.ContainsKey(saver))
            requests[saver] = bytes;
        else 
            requests.Add(saver, bytes);
    }
    
    public void Update()
    {
        resolveCachedRequestCalls();
    }
    
    void resolveCachedRequestCalls()
    {
        if (IsBusy)
            return;
        
        IPs4Saver key = null;
        // Takes only the first entry and breaks before removing it, so the dictionary is not
        // modified during enumeration. Dictionary order is not guaranteed, so cached requests need
        // not run in arrival order.
        foreach (var kvp in _requests)
        {
            key = kvp.Key;
            CallRequestAction(key, kvp.Value);
            break;
        }
        
        if (key != null)
            _requests.Remove(key);
    }
    
    protected void CallRequestAction(IPs4Saver saver, byte[] bytes)
    {
        // Overwritten on every dispatch, so a success callback goes to the most recently
        // dispatched saver.
        NowSaver = saver;
        NowBytes = bytes;
        RequestAction(saver, bytes);
    }
    
    protected virtual void RequestAction(IPs4Saver saver, byte[] bytes)
    {
        //Override
    }
    
    public virtual void OnRequestSuccess()
    {
        //Override
    }
    
    public virtual void OnRequestError()
    {
        //Override
    }
    
    public void FinishWithNowSaverIcon()
    {
        if (NowSaver != null)
            NowSaver.FinishWithIcon();
    }
}
