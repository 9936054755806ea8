/*
 * A setup window drawer holding a dictionary from PlayerState to position; DrawGUI and DoSorting
 * are empty, so it draws nothing.
 */
using UnityEngine;
using Beldetra.Refactored;
using System.Collections.Generic;

public class InsideImperialiseSceneSetupWindowDrawer : SceneSetupWindowDrawer
{
	private Dictionary<PlayerState, Vector3> _positions = new Dictionary<PlayerState, Vector3> ();

	public InsideImperialiseSceneSetupWindowDrawer ()
	{
		
	}

	public override void DrawGUI ()
	{

	}

	void DoSorting ()
	{

	}
}
