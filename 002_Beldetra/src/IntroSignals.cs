/*
 * Holds the parameterless signal that starts the intro dialogue.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;
using UnityEngine;

public class IntroSignals
{
    public Signal StartIntroDialogue = new Signal();
}
