/*
 * Error handler that SaveRequestResolver calls, passing itself, when a save request fails.
 */
using strange.extensions.signal.impl;
using Beldetra;
using Calratec;

public class CorruptSaveErrorStrategy
{
    public CorruptSaveErrorStrategy()
    {
    }
    
    public void HandleError(RequestResolver saveRequestResolver)
    {
    }
}
