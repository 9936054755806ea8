/*
 * Skip and cancel menu model with no dialogue checks. The first Skip or Cancel only shows the skip
 * prompt, and a second press dispatches the matching pressed signal. Every change is published
 * through showMenuSignal as a new snapshot of the three private flags. Reset clears both the flags
 * and the armed state.
 */
using UnityEngine;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model
{
	public class IntroUIModel : IUIModel
	{
		private bool _skipMenuShowing = false;
		private bool _cancelMenuShowing = false;
		private bool _cantSkipMenuShowing = false;

		/// <summary>
		/// Acts as the arm flag: ShowSkipAndCancelMenu sets it, and only Reset clears it.
		/// </summary>
		private bool SkipOrCancelPressed = false;

		[Inject] public ShowSkipAndCancelMenu showMenuSignal {get; set;}
		[Inject] public SkipPressed skipPressedSignal {get; set;}
		[Inject] public CancelPressed cancelPressedSignal {get; set;}

		public void Skip()
		{
			if(SkipOrCancelPressed)
			{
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
				cancelPressedSignal.Dispatch();
			}
			else
			{
				ShowSkipAndCancelMenu();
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

		public void Update()
		{
			showMenuSignal.Dispatch(new SkipAndCancelSignalData(_skipMenuShowing, _cancelMenuShowing, _cantSkipMenuShowing));
		}

		public void ShowSkipAndCancelMenu()
		{
			SkipOrCancelPressed = true;
			_skipMenuShowing = true;
			_cancelMenuShowing = false;
			_cantSkipMenuShowing = false;

			Update();
		}
	}
}
