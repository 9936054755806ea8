/*
 * Base window drawer whose virtual DrawGUI draws nothing unless it is overridden.
 */
using UnityEngine;

public class SceneSetupWindowDrawer
{
	public SceneSetupWindowDrawer ()
	{
	}

	public virtual void DrawGUI ()
	{
	}
}
