/*
 * Member-less RecordAudioId subclass; Record and RecordFactory look it up with FindId for the
 * A-side audio.
 */
using UnityEngine;

public class ASideAudio : RecordAudioId {}
