/*
 * Binds a menu slider to the music volume. Reset reloads the stored value and calls OnValueChanged
 * so AjustMusicVolume goes out straight away. ApplyChanges stores the value and calls SaveAudio,
 * which raises VolumePrefsChanged.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec.Menu;
using UnityEngine;

namespace Beldetra.Options
{
	public class MusicVolume : CalratecSlider
	{
		[Inject]
		public OptionsSaveFile optionsSaveFile { get; set; }

		[Inject]
		public CinemaAudioSignals CinemaAudioSignals { get; set; }

		public MusicVolume() : base()
		{
		}

		public override void Reset()
		{
			// This runs only in play mode, where the injected save file and signals are available.
			if (Application.isPlaying)
			{
				optionsSaveFile.LoadAudio();
				Value = optionsSaveFile.audioSaveFile.musicVolume;
				OnValueChanged();
			}
			base.Reset();
		}

		public override void ApplyChanges()
		{
			optionsSaveFile.audioSaveFile.musicVolume = Value;
			optionsSaveFile.SaveAudio();
		}

		public override void OnValueChanged()
		{
			CinemaAudioSignals.AjustMusicVolume.Dispatch(Value);
			base.OnValueChanged();
		}
	}
}
