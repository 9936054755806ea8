/*
 * Four parameterless signals that the Gertea item and its animation events raise and GerteaSFX
 * answers.
 */
using strange.extensions.signal.impl;

public class GerteaSignals
{
    public Signal PlayIdle1Audio = new Signal();
    public Signal PlayIdle2Audio = new Signal();
    public Signal PlayMakeTeaAudio = new Signal();
    public Signal StopAudio = new Signal();
}
