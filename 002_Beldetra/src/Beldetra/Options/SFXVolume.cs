/*
 * Binds a menu slider to the sound-effects volume. Reset reloads the stored value and calls
 * OnValueChanged so AjustSFXVolume goes out straight away. ApplyChanges stores the value and calls
 * SaveAudio, which raises VolumePrefsChanged.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec.Menu;
using UnityEngine;

namespace Beldetra.Options
{
	public class SFXVolume : CalratecSlider
	{
		[Inject]
		public OptionsSaveFile optionsSaveFile { get; set; }

		[Inject]
		public CinemaAudioSignals CinemaAudioSignals { get; set; }

		public SFXVolume() : base()
		{
		}

		public override void Reset()
		{
			// This runs only in play mode, where the injected save file and signals are available.
			if (Application.isPlaying)
			{
				optionsSaveFile.LoadAudio();
				Value = optionsSaveFile.audioSaveFile.sfxVolume;
				OnValueChanged();
			}

			base.Reset();
		}

		public override void ApplyChanges()
		{
			optionsSaveFile.audioSaveFile.sfxVolume = Value;
			optionsSaveFile.SaveAudio();
		}

		public override void OnValueChanged()
		{
			CinemaAudioSignals.AjustSFXVolume.Dispatch(Value);
			base.OnValueChanged();
		}
	}
}
