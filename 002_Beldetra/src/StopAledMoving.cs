using NodeCanvas.Framework;
using ParadoxNotion.Design;

[Category("BELDETRA/Aled AI")]
public class StopAledMoving : ActionTask
{
    /// <summary>
    /// Does nothing but end successfully while AledFinder.ShouldBypass is set, which is its initial
    /// value.
    /// </summary>
    protected override void OnExecute()
    {
        if (!AledFinder.ShouldBypass)
        {
            var aledMoverId = AledFinder.Find();
            aledMoverId.FullyStopAledMoving();
        }

        EndAction(true);
    }

}
