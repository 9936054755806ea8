/// <summary>
/// Plugin seam that always reports not busy, so requests are dispatched immediately.
/// </summary>
public class Ps4SaveLoadPluginSeam : SaveLoadPlugin_Seam
{
    public Ps4SaveLoadPluginSeam()
    {
    }
    
    public override bool IsBusy
    {
        get
        {
            return false;
        }
    }
}
