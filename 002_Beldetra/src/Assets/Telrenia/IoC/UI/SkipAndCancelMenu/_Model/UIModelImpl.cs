/*
 * Skip and cancel menu model that checks the injected dialogue model before it shows prompts or
 * forwards presses. The first Skip or Cancel arms the menu and calls Update. Once armed, a press
 * dispatches SkipDialog or CancelDialog when the dialogue allows it, and then always the generic
 * pressed signal. Update derives the three menu flags from the dialogue state and publishes them.
 * When no dialogue is playing it falls back to Reset, which also disarms the menu.
 */
using UnityEngine;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Calratec.Dialog;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model
{
	public class UIModelImpl : IUIModel
	{
		private bool _skipMenuShowing = false;
		private bool _cancelMenuShowing = false;
		private bool _cantSkipMenuShowing = false;

		private bool SkipOrCancelPressed = false;

		[Inject] public ShowSkipAndCancelMenu showMenuSignal {get; set;}
		[Inject] public DialogSignals dialogSignals{ get; set; }
	    [Inject] public IDialogueModel dialogueModel { get; set; }

		[Inject] public SkipPressed skipPressedSignal {get; set;}
		[Inject] public CancelPressed cancelPressedSignal {get; set;}

		public UIModelImpl ()
		{
		}

		public void Skip()
		{
			if(SkipOrCancelPressed)
			{
				if(dialogueModel.IsPlaying && dialogueModel.AllowSkip)
				{
					dialogSignals.SkipDialog.Dispatch();
				}
				// Dispatched even when the dialogue refuses the skip, so SkipPressed listeners
				// hear every armed press.
				skipPressedSignal.Dispatch();
			}
			else
			{
				ShowSkipAndCancelMenu();
			}
		}

		public void Cancel()
		{
			if(SkipOrCancelPressed)
			{	
				if(dialogueModel.IsPlaying && dialogueModel.AllowCancel)
				{
					dialogSignals.CancelDialog.Dispatch();
				}

				cancelPressedSignal.Dispatch();
			}
			else
			{
				ShowSkipAndCancelMenu();
			}
		}

		public void Update()
		{
			if(dialogueModel.IsPlaying)
			{
				// Example: armed, AllowMovement false, AllowSkip true and AllowCancel false give
				// skip true, cancel false and cantSkip false.
				_skipMenuShowing = SkipOrCancelPressed && !dialogueModel.AllowMovement && dialogueModel.AllowSkip;
				_cancelMenuShowing = SkipOrCancelPressed && !dialogueModel.AllowMovement && dialogueModel.AllowCancel;
				_cantSkipMenuShowing = SkipOrCancelPressed && !dialogueModel.AllowMovement && 
												!(dialogueModel.AllowSkip || dialogueModel.AllowCancel);

				showMenuSignal.Dispatch(new SkipAndCancelSignalData(_skipMenuShowing, _cancelMenuShowing, _cantSkipMenuShowing));
			}
			else
			{
				Reset();
			}
		}

		public void Reset()
		{
			SkipOrCancelPressed = false;

			_skipMenuShowing = false;
			_cancelMenuShowing = false;
			_cantSkipMenuShowing= false;
			showMenuSignal.Dispatch(new SkipAndCancelSignalData(_skipMenuShowing, _cancelMenuShowing, _cantSkipMenuShowing));
		}

		public void ShowSkipAndCancelMenu()
		{
			SkipOrCancelPressed = true;
			Update();
		}
	}
}
