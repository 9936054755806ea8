/*
 * Record player item that swaps its audio when a record goes on or comes off. AttachItem with a
 * record copies the record's clip and BPM into the scene's RecordPlayerAudioId and disables both
 * colliders. With no record, it restores the id's DefaultAudio and re-enables the colliders. The
 * lullaby flag is applied either way.
 */
using Beldetra.InteractiveItem;
using UnityEngine;

public class RecordPlayerItem : InteractiveItem 
{
	private RecordPlayerTurntablePivotId _turntable;
	private RecordPlayerTurntablePivotId Turntable
	{
		get
		{
			if (_turntable == null)
			{
				_turntable = Beldetra.Common.Finder.FindId<RecordPlayerTurntablePivotId> ();
			}

			return _turntable;
		}
	}

	private RecordPlayerAudioId _audioId;
	private RecordPlayerAudioId AudioId
	{
		get
		{
			if (_audioId == null)
			{
				_audioId = Beldetra.Common.Finder.FindId<RecordPlayerAudioId> ();
			}

			return _audioId;
		}
	}

	public void AttachItem(RecordAudioId audio = null, bool lullaby = false)
	{
        if (audio != null)
		{
			AudioId.AudioClip = audio.audioClip;
			AudioId.BPM = audio.bpm;

			ItemCollider.enabled = false;
			MouseCollider.enabled = false;
		}
		else
		{
			var defaultAudio = ((RecordPlayerItemId)TheId).DefaultAudio;
			AudioId.AudioClip = defaultAudio.audioClip;
			AudioId.BPM = defaultAudio.bpm;

			ItemCollider.enabled = true;
			MouseCollider.enabled = true;
		}

		AudioId.Lullaby = lullaby;
	}
}
