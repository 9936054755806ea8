/*
 * Binds a menu slider to the master volume. Reset reloads the stored value and calls
 * OnValueChanged so AjustMasterVolume goes out straight away. ApplyChanges stores the value and
 * calls SaveAudio, which raises VolumePrefsChanged.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec.Menu;
using UnityEngine;

namespace Beldetra.Options
{
	public class MasterVolume : CalratecSlider
	{
		[Inject]
		public OptionsSaveFile optionsSaveFile { get; set; }

		[Inject]
		public CinemaAudioSignals CinemaAudioSignals { get; set; }

		public MasterVolume() : base()
		{
		}

		public override void Reset()
		{
			// This runs only in play mode, where the injected save file and signals are available.
			if (Application.isPlaying)
			{
				optionsSaveFile.LoadAudio();
				Value = optionsSaveFile.audioSaveFile.masterVolume;
				OnValueChanged();
			}

			base.Reset();
		}

		public override void ApplyChanges()
		{
			optionsSaveFile.audioSaveFile.masterVolume = Value;
			optionsSaveFile.SaveAudio();
		}

		public override void OnValueChanged()
		{
			CinemaAudioSignals.AjustMasterVolume.Dispatch(Value);
			base.OnValueChanged();
		}

	}
}
