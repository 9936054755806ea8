/*
 * Pause menu entry that restarts from the InsideImperialise scene: from any scene whose name lacks
 * that text it loads that scene, otherwise it reloads the current one.
 */
using System;
using UnityWrappers;
using UnityEngine;

public class ReloadLevelWithIntroElementMono : PauseMenuElementMono
{
    public override void ExecuteElement()
    {
        if (!Application.loadedLevelName.Contains("InsideImperialise")) {
            Application.LoadLevel("InsideImperialise");
        } else {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
