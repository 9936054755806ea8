/*
 * Binds a menu slider to the dialogue volume. In play mode, Reset reloads the stored value. Each
 * change is sent at once through AjustDialogueVolume so it can be heard, and ApplyChanges writes
 * the value back and calls SaveAudio.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec.Menu;
using UnityEngine;

namespace Beldetra.Options
{
	public class DialogueVolume : CalratecSlider
	{
		[Inject]
		public OptionsSaveFile optionsSaveFile { get; set; }

		[Inject]
		public CinemaAudioSignals CinemaAudioSignals { get; set; }

		public DialogueVolume() : base()
		{
		}

		public override void Reset()
		{
			// The check keeps the injected save file from being touched outside play mode, for
			// example in the editor.
			if (Application.isPlaying)
			{
				optionsSaveFile.LoadAudio();
				Value = optionsSaveFile.audioSaveFile.dialogueVolume;	
			}

			base.Reset();
		}

		public override void ApplyChanges()
		{
			optionsSaveFile.audioSaveFile.dialogueVolume = Value;
			optionsSaveFile.SaveAudio();
		}

		public override void OnValueChanged()
		{
			CinemaAudioSignals.AjustDialogueVolume.Dispatch(Value);
			base.OnValueChanged();
		}
	}
}
