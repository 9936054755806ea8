/*
 * Makes FinalIK's CCDIK solver update and transform fix-up callable as public methods.
 */
using UnityEngine;
using RootMotion.FinalIK;

public class RoverClawIK : CCDIK 
{
	public void MyUpdate()
	{
		UpdateSolver();
	}

	public void MyInitiateSolver()
	{
		FixTransforms();
	}
}
