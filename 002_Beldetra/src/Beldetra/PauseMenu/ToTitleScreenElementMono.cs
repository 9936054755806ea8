/*
 * Pause menu entry that loads the TitleScreen scene when executed.
 */
using UnityWrappers;
using UnityEngine;

namespace Beldetra.PauseMenu{
    public class ToTitleScreenElementMono : PauseMenuElementMono
    {
        public override void ExecuteElement()
        {
            Application.LoadLevel("TitleScreen");
        }
    }
}
