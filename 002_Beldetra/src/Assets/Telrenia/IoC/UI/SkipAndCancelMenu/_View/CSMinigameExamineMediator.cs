/*
 * Shows or hides the examine menu's interact prompt each frame, based on whether either hand's
 * cursor has an object selected. GivePlayerControl opens the mini-game window and StartEndSequence
 * closes it, by toggling the flag that Update checks. Outside that window the prompt stays hidden.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Assets.Beldetra.IoC.CockpitSim._View;
using Beldetra;
using Beldetra.Common;
using Assets.Beldetra.IoC.CockpitSim;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View
{
	public class CSMinigameExamineMediator : Mediator
	{
		[Inject] public ExamineMenuView view { get; set; }

		[Inject] public GivePlayerControl giveControlSignal { get; set; }
		[Inject] public StartEndSequence startEndSeq { get; set; }


		private HandView _lefthand;
		private HandView _righthand;

		private bool _minigameRunning = false;

		public override void OnRegister ()
        {
			var hands = Finder.FindAll<HandView>();

			// Any hand whose Hand is not Left is stored as the right hand. When several hands
			// share a side, the last one found wins.
			foreach(HandView hand in hands)
			{
				if(hand.Hand == Hand.Left)
					_lefthand = hand;
				else
					_righthand = hand;
			}

			giveControlSignal.AddListener(StartMinigame);
			startEndSeq.AddListener(EndMinigame);
        }

		public override void OnRemove ()
		{
            base.OnRemove();
            giveControlSignal.RemoveListener(StartMinigame);
			startEndSeq.RemoveListener(EndMinigame);
		}

		void Update()
		{
			// Either hand counts, but only while the mini-game is running.
			if(
				_minigameRunning && (_lefthand.curserPosition.HasObjectSelected() || 
			   	_righthand.curserPosition.HasObjectSelected()))
			{
				ShowInteract();
			}
			else
			{
				HideInteract();
			}
		}

		void StartMinigame()
		{
			_minigameRunning = true;
		}

		void EndMinigame()
		{
			_minigameRunning = false;
		}

		void PressInteract()
		{
			view.PressInteract();
		}

		void ShowInteract()
		{
			// The prompt is only raised while the examine menu's canvas alpha is not above zero,
			// so it does not appear over a visible menu.
			if(!view.ExamineMenu.CanvasGroup.AlphaGreaterThanZero())
			{
				view.InteractVisible = true;
			}
		}

		void HideInteract()
		{
			view.InteractVisible = false;
		}
	}
}
