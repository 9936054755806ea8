/*
 * Pause menu entry that reloads the current scene by its build index.
 */
using UnityWrappers;
using UnityEngine;

public class ReloadLevelStandardElementMono : PauseMenuElementMono
{
    public override void ExecuteElement()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
