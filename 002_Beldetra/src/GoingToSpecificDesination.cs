/*
 * Behaviour-tree action that calls the mover's GoingToSpecificDesination once unless
 * AledFinder.ShouldBypass is true, then ends with success.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;


[Category("BELDETRA/Aled AI")]
public class GoingToSpecificDesination : ActionTask
{
    protected override void OnExecute()
    {
        if (!AledFinder.ShouldBypass)
        {
            var aledMoverId = AledFinder.Find();
            aledMoverId.GoingToSpecificDesination();
        }

        EndAction(true);
    }

}
