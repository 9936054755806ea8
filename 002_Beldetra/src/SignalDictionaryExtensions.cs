using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;

public static class SignalDictionaryExtensions
{
    /// <summary>
    /// Lets a collection initializer list an action's signals one by one:
    /// { action, signalA, signalB }.
    /// </summary>
    public static void Add(this Dictionary<Action, Signal[]> dictionary, Action action, params Signal[] signals)
    {
        dictionary.Add(action, signals);
    }
}
