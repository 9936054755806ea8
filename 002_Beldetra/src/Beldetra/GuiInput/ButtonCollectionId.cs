/*
 * Shows only the on-screen button prompts that match the current input device. Init collects the
 * PlayStation, Xbox, PC and tablet button Ids through FindAll, subscribes to input-type changes,
 * then applies the current type once. Each later change stores the type in NowInputType and reruns
 * RefreshButtons. Subclasses override Init and RefreshButtons to add their own elements, and
 * destroying the object removes the subscription.
 */
using Calratec.InputManager.Model;
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.GuiInput
{
    public class ButtonCollectionId : Id
    {
        #region ..Variables

        private readonly SignalHandler _signalHandler = new SignalHandler();
        protected InputType NowInputType;
        private PCButtonId[] _pcButtons;
        private PlayStationButtonId[] _psButtons;
        private TabletButtonId[] _tabletButtons;
        private XboxButtonId[] _xboxButtons;

        #endregion

        #region .. injects

        [Inject] public Calratec.InputManager.Model.IInputTypeModel TheInputType { get; set; }

        #endregion

        #region .. Construct

        /// <summary>
        /// PostConstruct runs after injection, so TheInputType is set before Init subscribes and
        /// reads it.
        /// </summary>
        [PostConstruct]
        public void OnConstruct()
        {
            Init();
        }

        public override void Init()
        {
            _psButtons = this.FindAll<PlayStationButtonId>();
            _xboxButtons = this.FindAll<XboxButtonId>();
            _pcButtons = this.FindAll<PCButtonId>();
            _tabletButtons = this.FindAll<TabletButtonId>();

            // The subscription is made before the first call, so changes after this point also
            // refresh the buttons.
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
            // XboxController stands for both pad kinds here, and IsPlayStation splits it:
            // XboxController with a PlayStation pad activates _psButtons and hides _xboxButtons.
            // Any other input type hides both sets.
            ResolveButtonActive(_xboxButtons, NowInputType == InputType.XboxController && !IsPlayStation());
            ResolveButtonActive(_pcButtons, NowInputType == InputType.KeyboardAndMouse);
            ResolveButtonActive(_psButtons, NowInputType == InputType.XboxController && IsPlayStation());
            ResolveButtonActive(_tabletButtons, NowInputType == InputType.TouchDevice);
        }

        private void ResolveButtonActive(Id[] buttonIds, bool shouldActivate)
        {
            // Null or destroyed entries are skipped; every other button gets the same active
            // state.
            foreach (var menuButton in buttonIds)
            {
                if (menuButton != null)
                {
                    menuButton.gameObject.SetActive(shouldActivate);
                }
            }
        }

        #region .. In game formatting options

        bool IsPlayStation()
        {
            return TheInputType.IsPlaystation();
        }

        #endregion
    }
}
