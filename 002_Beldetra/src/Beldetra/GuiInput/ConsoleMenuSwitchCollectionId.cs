/*
 * Shows either the computer menu or the console menu. Init finds one ComputerMenuId and one
 * ConsoleMenuId, subscribes to input-type changes and refreshes once. Each change records
 * NowInputType, but the choice reads only the Application platform flags, so every refresh gives
 * the same result on a given platform. The subscription is removed on destroy.
 */
using Calratec.InputManager.Model;
using Beldetra.Common;
using Beldetra.Story.Model;
using UnityEngine;

namespace Beldetra.GuiInput
{
    public class ConsoleMenuSwitchCollectionId : Id
    {
        #region ..Variables

        private readonly SignalHandler _signalHandler = new SignalHandler();
        private ComputerMenuId _computerMenu;
        private ConsoleMenuId _consoleMenu;
        protected InputType NowInputType;

        #endregion

        #region .. injects

        [Inject] public Calratec.InputManager.Model.IInputTypeModel TheInputType { get; set; }

        [Inject] public IStoryManager TheStoryManager { get; set; }

        #endregion

        #region .. Construct

        /// <summary>
        /// Runs after injection, so TheInputType is available to Init.
        /// </summary>
        [PostConstruct]
        public void OnConstruct()
        {
            Init();
        }

        public override void Init()
        {
            _computerMenu = this.FindMe<ComputerMenuId>();
            _consoleMenu = this.FindMe<ConsoleMenuId>();

            _signalHandler.AddActionToSignal<InputType>(InputTypeChange, TheInputType.OnInputTypeChanged);

            // First load
            InputTypeChange(TheInputType.InputType);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            _signalHandler.RemoveAll();
        }

        #endregion

        public void InputTypeChange(InputType inputType)
        {
            NowInputType = inputType;
            RefreshButtons();
        }

        protected virtual void RefreshButtons()
        {
            // Each menu is optional: a missing one is skipped and the other is still toggled,
            // always to the opposite state.
            if (_computerMenu != null) _computerMenu.gameObject.SetActive(IsComputer());
            if (_consoleMenu != null) _consoleMenu.gameObject.SetActive(!IsComputer());
        }

        #region .. In game formatting options

        /// <summary>
        /// "Computer" means neither a console nor a mobile platform, so mobile devices get the
        /// console menu.
        /// </summary>
        bool IsComputer()
        {
            return !Application.isConsolePlatform && !Application.isMobilePlatform;
        }

        #endregion
    }
}
