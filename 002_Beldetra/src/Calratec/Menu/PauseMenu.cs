/*
 * Pause window driven by pause and resume calls. OnPause fades in its canvas group and shows the
 * top-level pauseMenu submenu. OnResume fades the canvas group out and also runs whenever
 * GameSignals.HidePauseMenu fires.
 */
using Calratec.Scripts;
using Beldetra.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Calratec.Menu
{
    public class PauseMenu : EventDrivenMenuWindow
    {
        [Inject] public GameSignals GameSignals { get; set; }
        public Calratec.InputManager.GUI.CanvasGroupFader canvasGroup;
        public SubMenu pauseMenu;

        [PostConstruct(2)]
        public void OnPauseMenuConstruct()
        {
            GameSignals.HidePauseMenu.AddListener(OnResume);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            GameSignals.HidePauseMenu.RemoveListener(OnResume);
        }

        /// <summary>
        /// Back, enable, disable and update are overridden with empty bodies, so this window does
        /// nothing on them.
        /// </summary>
        protected override void OnBack()
        {

        }

        protected override void OnEnable()
        {

        }

        protected override void OnDisable()
        {

        }

        protected override void OnUpdate()
        {

        }

        public override void OnPause()
        {
            base.OnPause();

            canvasGroup.Visible = true;
            pauseMenu.Visible = true;
        }

        /// <summary>
        /// Only the outer canvas group is hidden; pauseMenu keeps its own Visible state.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            canvasGroup.Visible = false;
        }

    }
}
