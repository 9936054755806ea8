/*
 * Implements ITutorialModel with no behavior: it only stores the texts passed to SetTutorialText
 * and subscribes to no signals, so it never shows or hides a tutorial message.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager.Model;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Dialog;
using Calratec.InputTest;
using Beldetra.InteractionWheel;
using Beldetra.Refactored;
using strange.extensions.signal.impl;
using Calratec.Menu;
using Beldetra.Player.Move;

namespace Beldetra.Tutorial
{
    public class DefaultTutorialModelImpl : ITutorialModel
    {
        AllTutorialTexts TutorialTexts;

        public void SetTutorialText(AllTutorialTexts texts)
        {
            TutorialTexts = texts;
        }
    }
}
