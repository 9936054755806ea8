/*
 * Pause menu entry that opens a fixed web page through Application.OpenURL when executed.
 */
using UnityWrappers;
using UnityEngine;


public class SupportOurGameElementMono : PauseMenuElementMono
{
    private const string KICKSTARTER_URL = "http://www.game-studio.example";

    public override void ExecuteElement()
    {
        Application.OpenURL(KICKSTARTER_URL);
    }
}
