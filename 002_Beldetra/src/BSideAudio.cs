/*
 * Member-less RecordAudioId subclass; Record looks it up with FindId for the B-side audio.
 */
using UnityEngine;

public class BSideAudio : RecordAudioId {}
