/*
 * Pairs a record's audio clip with its BPM, for RecordPlayerItem to copy.
 */
using UnityEngine;

public class RecordAudioId : Id 
{
    public AudioClip audioClip;
    public float bpm;
}
