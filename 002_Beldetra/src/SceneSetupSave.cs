/*
 * Serializable base for scene setup data; SaveSetup does nothing and LoadSetup returns null for
 * any type.
 */
using UnityEngine;
using System;

[Serializable]
public class SceneSetupSave
{
	private static string PrefPath = Application.loadedLevelName + typeof(SceneSetupSave).FullName;

	public SceneSetupSave ()
	{
	}

	public void SaveSetup ()
	{

	}

	public static T LoadSetup<T> () where T : class
	{
		return default(T);
	}
}
