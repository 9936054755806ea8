using NodeCanvas.Framework;
using ParadoxNotion.Design;


[Category("BELDETRA/Aled AI")]
public class SpecificControlledUpdate : ActionTask
{
    /// <summary>
    /// Forwards one controlled update, unless bypassed; always reports success.
    /// </summary>
    protected override void OnExecute()
    {
        if (!AledFinder.ShouldBypass)
        {
            var aledMoverId = AledFinder.Find();
            aledMoverId.SpecificControlledUpdate();
        }

        EndAction(true);
    }

}
