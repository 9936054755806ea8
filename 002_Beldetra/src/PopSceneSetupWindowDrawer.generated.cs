/*
 * A window drawer subclass that keeps the base DrawGUI, which does nothing.
 */
using UnityEngine;

public class PopSceneSetupWindowDrawer : SceneSetupWindowDrawer
{
	public PopSceneSetupWindowDrawer ()
	{
	}
}
