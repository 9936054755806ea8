/*
 * Shows the skip, cancel and cannot-skip prompts and clears them again with a reset timer.
 * SetMenuVisibility applies the three flags from the signal. If any prompt is shown, it starts a
 * five-second coroutine that calls UIModel.Reset. Every new request or press stops the running
 * timer and, while something is still visible, starts a fresh one. The visibility setters force
 * buttons hidden while paused, and cancel also needs mouse input. Pausing stores the visibility
 * and hides everything; resuming restores it through the setters.
 */
using System.Collections;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;
using Calratec.InputManager.Model;
using Calratec.Scripts;
using Beldetra.UI;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View
{
    public class SkipAndCancelMenuView : PauseableView
    {
        [Inject] public IInputTypeModel inputType { get; set; }
        [Inject] public IUIModel UIModel { get; set; }
        
        /// <summary>
        /// Seconds that shown prompts stay up before ResetAfterTime calls UIModel.Reset.
        /// </summary>
        private const float RESET_TIME = 5;
        public SkipAndCancelButtons SkipMenu;
        public SkipAndCancelButtons CancelMenu;
        public SkipAndCancelButtons CantSkip;

        public void HideAll()
        {
            SkipMenuVisible = false;
            CancelMenuVisible = false;
            CantSkipMenuVisible = false;
        }

        bool currentSkipMenuV;
        public bool SkipMenuVisible
        {
            get
            {
                return SkipMenu.Visible;
            }
            set
            {
                if (!paused)
                {
                    SkipMenu.Visible = value;
                }
                else
                {
                    SkipMenu.Visible = false;
                }
            }
        }

        bool currentCancelMenuV;
        public bool CancelMenuVisible
        {
            get
            {
                return CancelMenu.Visible;
            }
            set
            {
                if (inputType.InputType == InputType.Mouse && !paused)
                {
                    CancelMenu.Visible = value;
                }
                else
                {
                    CancelMenu.Visible = false;
                }
            }
        }

        bool currentCantSkipMenuV;
        public bool CantSkipMenuVisible
        {
            get
            {
                return CantSkip.Visible;
            }
            set
            {
                if (!paused)
                {
                    CantSkip.Visible = value;
                }
                else
                {
                    CantSkip.Visible = false;
                }
            }
        }

        public void SetMenuVisibility(SkipAndCancelSignalData data)
        {
            // Stopping first means only the latest request's timer can fire; a request with all
            // three flags false clears the prompts and leaves no timer running.
            StopAllCoroutines();
            SkipMenuVisible = data.ShowSkipMenu;
            CancelMenuVisible = data.ShowCancelMenu;
            CantSkipMenuVisible = data.ShowCantSkipMenu;

            // Checks the requested flags, not the resulting visibility, so a cancel request under
            // non-mouse input still starts the timer even though the button stays hidden.
            if(data.ShowSkipMenu || 
               data.ShowCancelMenu || 
               data.ShowCantSkipMenu)
            {
                StartCoroutine(ResetAfterTime());
            }
        }

        public void SkipPressed()
        {
            if (SkipMenuVisible)
            {
                SkipMenu.Press();
            }

            SkipOrCancelPressed();
        }
        
        public void CancelPressed()
        {
            if (CancelMenuVisible)
            {
                CancelMenu.Press();
            }
            
            SkipOrCancelPressed();
        }

        /// <summary>
        /// Shared tail of both presses: the cannot-skip prompt animates on either key, and the
        /// reset timer restarts from zero. Example: a press three seconds after the prompt appeared
        /// pushes the reset to eight seconds after it appeared.
        /// </summary>
        void SkipOrCancelPressed()
        {
            StopAllCoroutines();
            if (CantSkipMenuVisible)
            {
                CantSkip.Press();
            }
            if(SkipMenuVisible || CancelMenuVisible || CantSkipMenuVisible)
            {
                StartCoroutine(ResetAfterTime());
            }
        }
        
        /// <summary>
        /// Waits RESET_TIME seconds of Unity's scaled game time, then hands the rest to
        /// IUIModel.Reset.
        /// </summary>
        IEnumerator ResetAfterTime()
        {
            yield return new WaitForSeconds(RESET_TIME);
            UIModel.Reset();
        }

        protected override void OnStart()
        {
            SkipMenuVisible = false;
            CancelMenuVisible = false;
            CantSkipMenuVisible = false;
        }
        
        public override void OnPause()
        {
            base.OnPause();
            currentSkipMenuV = SkipMenuVisible;
            currentCancelMenuV = CancelMenuVisible;
            currentCantSkipMenuV = CantSkipMenuVisible;
            HideAll();
        }
        
        /// <summary>
        /// Restoring goes through the setters, so a saved cancel prompt stays hidden if the input
        /// type left mouse during the pause.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            SkipMenuVisible = currentSkipMenuV;
            CancelMenuVisible = currentCancelMenuV;
            CantSkipMenuVisible = currentCantSkipMenuV;
        }
    }
}
