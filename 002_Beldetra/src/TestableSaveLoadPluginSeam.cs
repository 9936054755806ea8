// SIM
public class TestableSaveLoadPluginSeam : SaveLoadPlugin_Seam
{
    /// <summary>
    /// Starts false and changes only through SetIsBusy and its helpers. EditorPs4ConnectedStorage
    /// clears it through SetToNotBusy after each simulated operation.
    /// </summary>
    bool _isBusy;
    public TestableSaveLoadPluginSeam()
    {
    }
    
    public override bool IsBusy
    {
        get
        {
            return _isBusy;
        }
    }
    public void SetIsBusy(bool boolValue)
    {
        _isBusy = boolValue;
    }
    public void SetToNotBusy()
    {
        SetIsBusy(false);
    }
    public void SetToIsBusy()
    {
        SetIsBusy(true);
    }
}
