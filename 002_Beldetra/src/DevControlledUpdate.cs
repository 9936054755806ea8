/*
 * Behaviour-tree action that runs the mover's DevControlledUpdate once unless
 * AledFinder.ShouldBypass is true, then ends with success.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;


[Category("BELDETRA/Aled AI")]
public class DevControlledUpdate : ActionTask
{
    protected override void OnExecute()
    {
        if (!AledFinder.ShouldBypass)
        {
            var aledMoverId = AledFinder.Find();
            aledMoverId.DevControlledUpdate();
        }

        EndAction(true);
    }

}
