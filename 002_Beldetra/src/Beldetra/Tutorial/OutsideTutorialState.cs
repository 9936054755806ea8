namespace Beldetra.Tutorial
{
    /// <summary>
    /// Outside tutorial status, either NoRun (the default 0) or Finished.
    /// </summary>
    public enum OutsideTutorialState
    {
        NoRun,

        Finished
    }
}
