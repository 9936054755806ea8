/*
 * Subclass of Id that adds nothing; InsideImperialiseSceneSetupId extends it.
 */
using UnityEngine;

public class SceneSetupId : Id
{
	public SceneSetupId ()
	{
	}
}
