/*
 * Serializable data for tutorial texts. AllTutorialTexts holds one TutorialText per prompt read by
 * the tutorial models, and each TutorialText holds one MenuTextSO per input family and picks one
 * by InputType.
 */
using System;
using Calratec.Dialog;
using Calratec.InputManager.Model;
using UnityEngine;


namespace Beldetra.Tutorial
{
    /// <summary>
    /// Each tutorial model reads only the fields for its own prompts.
    /// </summary>
    [Serializable]
    public class AllTutorialTexts
    {
        public TutorialText FirstDialogueChoice;
        public TutorialText TextBeforeExitingChair;
        public TutorialText TextBeforeOpeningWheel;
        public TutorialText TextBeforeInteracting;
        public TutorialText TextBeforeOpeningInventory;
        public TutorialText TextAfterGettingCup;
        public TutorialText TextWhileInteractingGertea;
        public TutorialText RunTutorial;
        public TutorialText CockpitTutorial;

        public TutorialText ClawMachine;
        public TutorialText RoverTutorial;
        public TutorialText IPodTutorial;
    }

    [Serializable]
    public class TutorialText
    {
        //Different kinds
        public MenuTextSO PC;
        public MenuTextSO Xbox;
        public MenuTextSO PS;
        public MenuTextSO Touch;


        /// <summary>
        /// The PC text for keyboard and mouse, the Xbox text for a controller, else the Touch text.
        /// </summary>
        public DialogDisplay GetText(InputType type)
        {
            // Each branch reads Text from the chosen asset, so the field matching the player's
            // input type has to be assigned.
            switch (type)
            {
                case InputType.KeyboardAndMouse:
                    return PC.Text;
                case InputType.Controller:
                    return Xbox.Text;
                default:
                    // Every input type other than keyboard and mouse or controller falls through
                    // to Touch.
                    return Touch.Text;
            }
        }
    }
}
