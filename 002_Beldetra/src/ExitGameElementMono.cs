/*
 * Pause menu entry that quits the application when executed.
 */
using UnityWrappers;
using UnityEngine;

public class ExitGameElementMono : PauseMenuElementMono
{
    public override void ExecuteElement()
    {
        Application.Quit();
    }
}
