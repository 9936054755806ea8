/*
 * Caches the solver of the CCDIK component found through FindMe during OnAwake.
 */
using UnityEngine;
using Beldetra.Common;
using RootMotion.FinalIK;

public class RoverClawIkSolverId : Id
{
	public IKSolverCCD solver;

    protected override void OnAwake () {
        base.OnAwake();
		solver = this.FindMe<CCDIK>().solver;
    }
}
