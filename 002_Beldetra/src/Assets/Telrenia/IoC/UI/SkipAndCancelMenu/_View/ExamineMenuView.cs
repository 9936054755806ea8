/*
 * Owns the examine, exit and interact prompt buttons and checks the pause state on every
 * visibility change. Each visibility setter forces its button hidden while paused, and the examine
 * button also needs mouse input and a completed ExitChair story state. OnPause snapshots the
 * current visibility and hides everything. OnResume writes the snapshot back through the same
 * setters, so the restore is filtered again by the current input type and story state.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Calratec.InputManager.Model;
using Calratec.Scripts;
using Beldetra.Story;
using Beldetra.Story.Model;
using Beldetra.UI;
using strange.extensions.mediation.impl;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View
{
    public class ExamineMenuView : PauseableView
    {
        [Inject] public IInputTypeModel inputType { get; set; }
        
        [Inject] public IStoryManager StoryManager { get; set; }
        
        public SkipAndCancelButtons ExamineMenu;
        public SkipAndCancelButtons ExitMenu;
        public SkipAndCancelButtons Interact;

        /// <summary>
        /// Called by the mediator when the input type changes away from mouse, and by OnPause after
        /// the snapshot is taken.
        /// </summary>
        public void HideAll()
        {
            InteractVisible = false;
            ExamineMenuVisible = false;
            ExitMenuVisible = false;
        }

        bool currentInteractV;
        public bool InteractVisible
        {
            get
            {
                return Interact.Visible;
            }
            set
            {
                if (!paused)
                {
                    Interact.Visible = value;
                }
                else
                {
                    Interact.Visible = false;
                }
            }
        }

        bool currentExamineMenuV;
        public bool ExamineMenuVisible
        {
            get
            {
                return ExamineMenu.Visible;
            }
            set
            {
                // Examine can show only with mouse input and no pause, and then only once the
                // ExitChair story state is complete; before that, the assignment changes nothing
                // and the button stays as it was. Any other input type, or a pause, forces it
                // hidden.
                if (inputType.InputType == InputType.Mouse && !paused)
                {
                    if (StoryManager.isStateComplete(StoryStates.ExitChair))
                    {
                        ExamineMenu.Visible = value;
                    }
                }
                else
                {
                    ExamineMenu.Visible = false;
                }
            }
        }

        public void ExaminePress()
        {
            ExamineMenu.Press();
        }
        
        bool currentExitMenuV;
        public bool ExitMenuVisible
        {
            get
            {
                return ExitMenu.Visible;
            }
            set
            {
                if (!paused)
                {
                    ExitMenu.Visible = value;
                }
                else
                {
                    ExitMenu.Visible = false;
                }
            }
        }

        public void ExitPress()
        {
            // Presses are ignored while paused, so no press animation starts on a button that
            // pausing has hidden; ExaminePress has no such check.
            if (!paused)
            {
                ExitMenu.Press();
            }
        }

        protected override void OnStart()
        {
            ExamineMenuVisible = false;
            ExitMenuVisible = false;
        }

        internal void PressInteract()
        {
            if (!paused)
            {
                Interact.Press();
            }
        }

        /// <summary>
        /// The snapshot must be taken before HideAll, or it would record every prompt as hidden and
        /// resume would restore nothing.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            currentInteractV = InteractVisible;
            currentExamineMenuV = ExamineMenuVisible;
            currentExitMenuV = ExitMenuVisible;
            HideAll();
        }
        
        public override void OnResume()
        {
            base.OnResume();
            InteractVisible = currentInteractV;
            ExamineMenuVisible = currentExamineMenuV;
            ExitMenuVisible = currentExitMenuV;
        }
    }
}
