/*
 * Connects one lip-sync view to the dialog and game signals. Each statement on PlayLipSync is
 * filtered down to the view it belongs to, then played with a callback that dispatches
 * LipSyncFinished. Finish, choice, skip and pose signals are forwarded to the view, and plugin
 * dialogs pause and resume it. Listeners added in OnRegister are removed in OnDestroy.
 */
using Assets.Beldetra.IoC;
using Beldetra.Common;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Calratec.Dialog
{
	public class LipSyncMediator : Mediator
	{
		[Inject]
		public LipSyncView view { get; set; }

		[Inject]
		public DialogInputSignals dialogInputSignals { get; set; }

		[Inject]
		public DialogSignals dialogSignals { get; set; }

		[Inject]
		public GameSignals GameSignals { get; set; }



		public override void OnRegister()
		{
			dialogSignals.PlayLipSync.AddListener(Play);
			dialogSignals.LipSyncFinished.AddListener(Reset);
			dialogSignals.DialogFinished.AddListener(Reset);
			dialogSignals.DisplayDialogueChoice.AddListener(Choice);
			dialogSignals.DialogChoiceSelected.AddListener(ChoiceSelected);
			dialogSignals.SetTalkPose.AddListener(SetTalkPose);

			GameSignals.PluginDialogOpened.AddListener(OnPause);
			GameSignals.PluginDialogClosed.AddListener(OnResume);
		}

		private void OnResume()
		{
			view.OnResume();
		}

		private void OnPause()
		{
			view.OnPause();
		}

		public void OnDestroy()
		{
			dialogSignals.PlayLipSync.RemoveListener(Play);
			dialogSignals.LipSyncFinished.RemoveListener(Reset);
			dialogSignals.DialogFinished.RemoveListener(Reset);
			dialogSignals.DisplayDialogueChoice.RemoveListener(Choice);
			dialogSignals.DialogChoiceSelected.RemoveListener(ChoiceSelected);
			dialogSignals.SetTalkPose.RemoveListener(SetTalkPose);

			GameSignals.PluginDialogOpened.RemoveListener(OnPause);
			GameSignals.PluginDialogClosed.RemoveListener(OnResume);
		}

		private void Play(IStatement statement, float normalizedTime, System.Action<bool> callback)
		{
			if (statement.Animator != null)
			{
				// Several views can hear the same signal, but only the view whose animator matches
				// by hash code plays the line. When the statement has no animator, the character
				// decides instead.
				if (view.Animator.GetHashCode() == statement.Animator.GetHashCode())
				{
					Play(statement.LipSync.Animation, statement.LipSync.Audio, statement.LipSync.Length, normalizedTime, statement.TalkPose, statement.EndTalkPose, statement.TalkPoses, statement.AllowSkip, callback);
				}
			}
			else if (view.Character == statement.LipSync.Character)
			{
				Play(statement.LipSync.Animation, statement.LipSync.Audio, statement.LipSync.Length, normalizedTime, statement.TalkPose, statement.EndTalkPose, statement.TalkPoses, statement.AllowSkip, callback);
			}
		}

		private void Play(AnimationClip animation, AudioClip audio, float length, float normalizedTime, int talkPose, int endTalkPose, System.Collections.Generic.List<TalkPose> talkPoses, bool allowSkip, System.Action<bool> callback)
		{
			// LipSyncFinished is dispatched before the caller's callback runs, because combined
			// delegates run in the order they were added. That dispatch reaches Reset here, which
			// resets the view a second time. By then the view has already swapped in an empty
			// callback, so nothing is called back twice.
			System.Action<bool> localCallback = x =>
			{
				dialogSignals.LipSyncFinished.Dispatch();
			};
			localCallback += callback;

			if (allowSkip)
			{
				// The skip listener is attached only for skippable lines. Both Reset overloads
				// detach it again.
				dialogSignals.SkipDialog.AddListener(Skip);
			}

			view.Play(animation, audio, length, normalizedTime, talkPose, endTalkPose, talkPoses, localCallback);
		}



		private void Choice(IChoice choice)
		{
			if (choice.Reminder != null)
			{
				Characters myCharacter = view.Character;
				if (myCharacter.GetHashCode() == choice.Reminder.Character.GetHashCode())
				{
					view.PlayReminder(choice.Reminder.Animation, choice.Reminder.Audio, choice.Reminder.Length);
				}
			}
		}

		private void Skip(DialogueEndData data)
		{
			Skip();
		}

		private void Skip()
		{
			view.Skip();
		}

		/// <summary>
		/// The data.complete flag becomes the view's talk-pose choice. A completed dialog resets to
		/// pose -1; otherwise the view falls back to its stored end pose. The view clears its
		/// callback first, so no callback runs.
		/// </summary>
		private void Reset(DialogueEndData data)
		{
			dialogSignals.SkipDialog.RemoveListener(Skip);
			view.OnDialogueFinished(data.complete);
		}

		private void Reset()
		{
			dialogSignals.SkipDialog.RemoveListener(Skip);
			view.OnDialogueFinished(false);
		}

		private void ChoiceSelected()
		{
			// Picking a choice stops any pending reminder and audio and returns the face to its
			// default animation.
			view.Reset(false);
		}

		private void SetTalkPose(Characters character, int value)
		{
			if (character == view.Character)
			{
				view.SetTalkPose(value);
			}
		}



	}
}
