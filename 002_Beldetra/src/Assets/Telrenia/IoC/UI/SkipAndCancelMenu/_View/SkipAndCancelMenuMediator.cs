/*
 * Connects the skip and cancel signals to SkipAndCancelMenuView. The show signal carries which of
 * the three prompts to display, the skip and cancel signals play press feedback, and any input
 * type change hides every prompt. Each listener added in OnRegister is removed in OnRemove.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Calratec.Dialog;
using Calratec.InputManager.Model;
using strange.extensions.mediation.impl;
using Beldetra.UI;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View
{
    public class SkipAndCancelMenuMediator : Mediator
    {
        [Inject] public IInputTypeModel InputTypeModel { get; set; }
        [Inject] public SkipAndCancelMenuView view { get; set; }
        [Inject] public ShowSkipAndCancelMenu showSignal { get; set; }
        [Inject] public DialogSignals dialogSignals {get;set;}
        [Inject] public SkipPressed skipPressedSignal { get; set; }
        [Inject] public CancelPressed cancelPressedSignal { get; set; }

        public override void OnRegister()
        {
            showSignal.AddListener(SetMenuVisibility);
            skipPressedSignal.AddListener(SkipPressed);
            cancelPressedSignal.AddListener(CancelPressed);
            InputTypeModel.OnInputTypeChanged.AddListener(InputTypeChanged);
        }

        public override void OnRemove()
        {
            showSignal.RemoveListener(SetMenuVisibility);
            skipPressedSignal.RemoveListener(SkipPressed);
            cancelPressedSignal.RemoveListener(CancelPressed);
            InputTypeModel.OnInputTypeChanged.RemoveListener(InputTypeChanged);
        }
        
        void SetMenuVisibility(SkipAndCancelSignalData data)
        {
            view.SetMenuVisibility(data);
        }

        void SkipPressed()
        {
            view.SkipPressed();
        }

        void CancelPressed()
        {
            view.CancelPressed();
        }
        
        /// <summary>
        /// Hides the prompts on any change, to mouse included; they come back only with the next
        /// ShowSkipAndCancelMenu dispatch.
        /// </summary>
        void InputTypeChanged(InputType type)
        {
            view.HideAll();
        }
    }
}
