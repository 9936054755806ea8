/*
 * A scene setup id subclass that adds nothing to SceneSetupId.
 */
using UnityEngine;

public class InsideImperialiseSceneSetupId : SceneSetupId
{
	public InsideImperialiseSceneSetupId ()
	{
	}
}
