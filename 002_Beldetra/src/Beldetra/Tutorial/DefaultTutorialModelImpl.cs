using UnityEngine;
using Calratec;
using Calratec.InputManager.Model;
using Beldetra.Story;
using Beldetra.Cockpit;
using Beldetra.Story.Model;
using Calratec.Dialog;
using Battlehub.RTHandles;
using Beldetra.Cockpit.RTHandle;
using Calratec.InputTest;
using Beldetra.LevelManager;
using Calratec.InteractionWheel;
using Beldetra.InteractionWheel;
using Beldetra.InteractiveItem.Mono;
using Beldetra.Refactored;
using Beldetra.RoverMod;
using strange.extensions.signal.impl;
using Calratec.Menu;
using Beldetra.Player.Move;
using Beldetra.Saving;

namespace Beldetra.Tutorial
{
    /// <summary>
    /// Tutorial model with no behaviour; it only keeps the texts it is given.
    /// </summary>
    public class DefaultTutorialModelImpl : ITutorialModel
    {
        AllTutorialTexts TutorialTexts;

        public void SetTutorialText(AllTutorialTexts texts)
        {
            TutorialTexts = texts;
        }
    }
}
