/*
 * Behaviour-tree action that deactivates the mover's nav components unless AledFinder.ShouldBypass
 * is true, then ends with success either way.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

[Category("BELDETRA/Aled AI")]
public class DeactivateNavComponents : ActionTask
{
    protected override void OnExecute()
    {
        if (!AledFinder.ShouldBypass)
        {
            var aledMoverId = AledFinder.Find();
            aledMoverId.TheNavPair.SetNavComponentsToDeactivatedState();
        }

        EndAction(true);
    }

}
