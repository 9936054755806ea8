/*
 * Declares a signal type whose single payload is a parameterless Action.
 */
using System;
using strange.extensions.signal.impl;

public class LaughTrackSignal : Signal<Action> { }
