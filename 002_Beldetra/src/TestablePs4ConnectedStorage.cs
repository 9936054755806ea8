// SIM
public class TestablePs4ConnectedStorage : Ps4ConnectedStorage 
{
    /// <summary>
    /// Passes the plugin straight to the base and adds no behavior of its own.
    /// </summary>
    public TestablePs4ConnectedStorage(SaveLoadPlugin_Seam saveLoadPlugin) : base(saveLoadPlugin)
    {}
}
