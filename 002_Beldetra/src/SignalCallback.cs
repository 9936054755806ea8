/*
 * Turns a signal into a coroutine task. When first advanced, Make subscribes Stop to the signal
 * and then yields every frame until the flag is set. Stop runs the end action and then
 * unsubscribes, while AbruptStop unsubscribes and ends the wait without running the end action.
 */
using strange.extensions.signal.impl;
using System;
using System.Collections;

public class SignalCallback
{
    private readonly SignalHandler _signalHandler = new SignalHandler();

    private readonly Action _endAction;
    private readonly Signal _theSignal;

    public bool callback;

    public SignalCallback(Signal theSignal, Action endAction)
    {
        _theSignal = theSignal;
        _endAction = endAction;
    }

    public IEnumerator Make()
    {
        callback = false;
        _signalHandler.AddActionToSignal(Stop, _theSignal);

        while (!callback)
        {
            yield return null;
        }
    }

    public void Stop()
    {
        _endAction();
        AbruptStop();
    }

    public void AbruptStop()
    {
        _signalHandler.RemoveAll();
        callback = true;
    }
}
