/*
 * Records every listener it attaches to a StrangeIoC signal so that all of them can be removed
 * with one RemoveAll call. Each attach adds the listener and appends a matching RemoveListener
 * call to a single removeAction delegate. The Add overloads return ActionProfiler objects whose To
 * or ToSignal attaches the stored action to one or more signals. By default each new SignalHandler
 * registers with the CleanUpSignalHandler singleton, whose RemoveAll detaches every registered
 * handler's listeners.
 */
using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;

/// <summary>
/// Fluent step for a parameterless action. To attaches it to each given signal through the stored
/// handler and returns that handler, typed as X.
/// </summary>
public class ActionProfiler<X> where X : SignalHandler
{
    private readonly Action _action;
    private readonly X _signalHandler;

    public ActionProfiler(Action action, X signalHandler)
    {
        _action = action;
        _signalHandler = signalHandler;
    }

    public X To(params Signal[] signals)
    {
        var t = _signalHandler;
        t.AddActionToSignals(_action, signals);
        return _signalHandler;
    }
}

/// <summary>
/// ToSignal returns this profiler and not the handler, so repeated ToSignal calls attach the same
/// action to further signals.
/// </summary>
public class ActionProfiler<X, T> where X : SignalHandler
{
    private readonly Action<T> _action;
    private readonly SignalHandler _signalHandler;


    public ActionProfiler(Action<T> action, SignalHandler signalHandler)
    {
        _action = action;
        _signalHandler = signalHandler;
    }

    public ActionProfiler<X, T> ToSignal(params Signal<T>[] signals)
    {
        _signalHandler.AddActionToSignals<T>(_action, signals);
        return this;
    }
}

/// <summary>
/// Same pattern as the one-parameter profiler, for two-argument actions and signals.
/// </summary>
public class ActionProfiler<X, T, U> where X : SignalHandler
{
    private readonly Action<T, U> _action;
    private readonly SignalHandler _signalHandler;


    public ActionProfiler(Action<T, U> action, SignalHandler signalHandler)
    {
        _action = action;
        _signalHandler = signalHandler;
    }

    public ActionProfiler<X, T, U> ToSignal(params Signal<T, U>[] signals)
    {
        _signalHandler.AddActionToSignals(_action, signals);
        return this;
    }
}

/// <summary>
/// Same pattern for three-argument actions and signals.
/// </summary>
public class ActionProfiler<X, T, U, V> where X : SignalHandler
{
    private readonly Action<T, U, V> _action;
    private readonly SignalHandler _signalHandler;


    public ActionProfiler(Action<T, U, V> action, SignalHandler signalHandler)
    {
        _action = action;
        _signalHandler = signalHandler;
    }

    public ActionProfiler<X, T, U, V> ToSignal(params Signal<T, U, V>[] signals)
    {
        _signalHandler.AddActionToSignals(_action, signals);
        return this;
    }
}

/// <summary>
/// Same pattern for four-argument actions and signals.
/// </summary>
public class ActionProfiler<X, T, U, V, W> where X : SignalHandler
{
    private readonly Action<T, U, V, W> _action;
    private readonly SignalHandler _signalHandler;


    public ActionProfiler(Action<T, U, V, W> action, SignalHandler signalHandler)
    {
        _action = action;
        _signalHandler = signalHandler;
    }

    public ActionProfiler<X, T, U, V, W> ToSignal(params Signal<T, U, V, W>[] signals)
    {
        _signalHandler.AddActionToSignals(_action, signals);
        return this;
    }
}

/// <summary>
/// Singleton registry of handlers, created on first access to Instance; the private constructor
/// keeps it the only instance.
/// </summary>
public class CleanUpSignalHandler
{
    private static CleanUpSignalHandler _instance;
    /// <summary>
    /// Keeps a reference to every registered handler until RemoveAll clears the list.
    /// </summary>
    private readonly List<SignalHandler> signalHandlers = new List<SignalHandler>();

    private CleanUpSignalHandler()
    {
    }

    public static CleanUpSignalHandler Instance
    {
        get { return _instance != null ? _instance : _instance = new CleanUpSignalHandler(); }
    }

    public void Add(SignalHandler signalHandler)
    {
        signalHandlers.Add(signalHandler);
    }

    /// <summary>
    /// Each handler detaches its own listeners, then Clear forgets them all. A second call with no
    /// new registrations does nothing, and handlers created afterwards register afresh.
    /// </summary>
    public void RemoveAll()
    {
        foreach (var handler in signalHandlers)
        {
            handler.RemoveAll();
        }
        signalHandlers.Clear();
    }
}

public class SignalHandler
{
    /// <summary>
    /// Static switch read by the constructor; CreateUnlinkedInstance turns it off for exactly one
    /// construction.
    /// </summary>
    private static bool _addToCleanUp = true;
    /// <summary>
    /// Multicast delegate that collects one RemoveListener closure per attachment. It starts as an
    /// empty lambda, so invoking it is valid even before anything has been attached.
    /// </summary>
    private Action removeAction;

    public SignalHandler()
    {
        removeAction = () => { };

        if (_addToCleanUp)
            CleanUpSignalHandler.Instance.Add(this);
    }

    public static SignalHandler CreateUnlinkedInstance()
    {
        // The returned handler is kept out of the clean-up registry, so its listeners are removed
        // only by calling RemoveAll on it directly.
        _addToCleanUp = false;
        var signalHandler = new SignalHandler();
        _addToCleanUp = true;
        return signalHandler;
    }

    /// <summary>
    /// Add attaches nothing by itself; the listener is attached only when To or ToSignal is called
    /// on the returned profiler.
    /// </summary>
    public ActionProfiler<SignalHandler> Add(Action theAction)
    {
        return new ActionProfiler<SignalHandler>(theAction, this);
    }

    public ActionProfiler<SignalHandler, T, U> Add<T, U>(Action<T, U> theAction)
    {
        return new ActionProfiler<SignalHandler, T, U>(theAction, this);
    }


    public ActionProfiler<SignalHandler, T> Add<T>(Action<T> theAction)
    {
        return new ActionProfiler<SignalHandler, T>(theAction, this);
    }

    public ActionProfiler<SignalHandler, T, U, V> Add<T, U, V>(Action<T, U, V> theAction)
    {
        return new ActionProfiler<SignalHandler, T, U, V>(theAction, this);
    }

    public ActionProfiler<SignalHandler, T, U, V, W> Add<T, U, V, W>(Action<T, U, V, W> theAction)
    {
        return new ActionProfiler<SignalHandler, T, U, V, W>(theAction, this);
    }

    #region custom SignalHandler

    /// <summary>
    /// This overload binds the profiler to the passed handler, not to this one, so To records both
    /// the listener and its removal on signalHandler.
    /// </summary>
    public ActionProfiler<X> Add<X>(Action theAction, X signalHandler) where X : SignalHandler
    {
        return new ActionProfiler<X>(theAction, signalHandler);
    }

    /// <summary>
    /// These overloads still attach through this handler; X only sets the profiler's type
    /// parameter.
    /// </summary>
    public ActionProfiler<X, T, U> Add<X, T, U>(Action<T, U> theAction) where X : SignalHandler
    {
        return new ActionProfiler<X, T, U>(theAction, this);
    }


    public ActionProfiler<X, T> Add<X, T>(Action<T> theAction) where X : SignalHandler
    {
        return new ActionProfiler<X, T>(theAction, this);
    }

    public ActionProfiler<X, T, U, V> Add<X, T, U, V>(Action<T, U, V> theAction) where X : SignalHandler
    {
        return new ActionProfiler<X, T, U, V>(theAction, this);
    }

    public ActionProfiler<X, T, U, V, W> Add<X, T, U, V, W>(Action<T, U, V, W> theAction) where X : SignalHandler
    {
        return new ActionProfiler<X, T, U, V, W>(theAction, this);
    }

    #endregion

    public void AddActionToSignal(Action theAction, Signal theSignal)
    {
        // The removal closure and AddListener use the same delegate instance, so RemoveAll later
        // removes exactly the listener added here.
        removeAction += () => theSignal.RemoveListener(theAction);
        theSignal.AddListener(theAction);
    }

    public void AddActionToSignal<T, U>(Action<T, U> theAction, Signal<T, U> theSignal)
    {
        removeAction += () => theSignal.RemoveListener(theAction);
        theSignal.AddListener(theAction);
    }

    public void AddActionToSignal<T>(Action<T> theAction, Signal<T> theSignal)
    {
        removeAction += () => theSignal.RemoveListener(theAction);
        theSignal.AddListener(theAction);
    }

    public void AddActionToSignal<T, U, V>(Action<T, U, V> theAction, Signal<T, U, V> theSignal)
    {
        removeAction += () => theSignal.RemoveListener(theAction);
        theSignal.AddListener(theAction);
    }

    public void AddActionToSignal<T, U, V, W>(Action<T, U, V, W> theAction, Signal<T, U, V, W> theSignal)
    {
        removeAction += () => theSignal.RemoveListener(theAction);
        theSignal.AddListener(theAction);
    }

    #region dictionary

    /// <summary>
    /// The keys are signals, so within one dictionary each signal gets at most one action.
    /// </summary>
    public void AddActionToSignal(Dictionary<Signal, Action> dictionary)
    {
        foreach (var entry in dictionary)
            AddActionToSignal(entry.Value, entry.Key);
    }

    public void AddActionToSignal<T>(Dictionary<Signal<T>, Action<T>> dictionary)
    {
        foreach (var entry in dictionary)
            AddActionToSignal(entry.Value, entry.Key);
    }

    public void AddActionToSignal<T, U>(Dictionary<Signal<T, U>, Action<T, U>> dictionary)
    {
        foreach (var entry in dictionary)
            AddActionToSignal(entry.Value, entry.Key);
    }

    public void AddActionToSignal<T, U, V>(Dictionary<Signal<T, U, V>, Action<T, U, V>> dictionary)
    {
        foreach (var entry in dictionary)
            AddActionToSignal(entry.Value, entry.Key);
    }

    public void AddActionToSignal<T, U, V, W>(Dictionary<Signal<T, U, V, W>, Action<T, U, V, W>> dictionary)
    {
        foreach (var entry in dictionary)
            AddActionToSignal(entry.Value, entry.Key);
    }

    #endregion

    /// <summary>
    /// An empty params array attaches nothing.
    /// </summary>
    public void AddActionToSignals(Action theAction, params Signal[] theSignals)
    {
        foreach (var signal in theSignals)
        {
            AddActionToSignal(theAction, signal);
        }
    }

    public void AddActionToSignals<T>(Action<T> theAction, params Signal<T>[] theSignals)
    {
        foreach (var signal in theSignals)
        {
            AddActionToSignal(theAction, signal);
        }
    }

    public void AddActionToSignals<T, U>(Action<T, U> theAction, params Signal<T, U>[] theSignals)
    {
        foreach (var signal in theSignals)
        {
            AddActionToSignal(theAction, signal);
        }
    }

    public void AddActionToSignals<T, U, V>(Action<T, U, V> theAction, params Signal<T, U, V>[] theSignals)
    {
        foreach (var signal in theSignals)
        {
            AddActionToSignal(theAction, signal);
        }
    }

    public void AddActionToSignals<T, U, V, W>(Action<T, U, V, W> theAction, params Signal<T, U, V, W>[] theSignals)
    {
        foreach (var signal in theSignals)
        {
            AddActionToSignal(theAction, signal);
        }
    }

    #region dictionary

    /// <summary>
    /// The keys are actions: each entry's action is attached to every signal in its array, and a
    /// null array throws when iterated.
    /// </summary>
    public void AddActionToSignals(Dictionary<Action, Signal[]> _dic)
    {
        foreach (var dicEntry in _dic)
            foreach (var signal in dicEntry.Value)
                AddActionToSignal(dicEntry.Key, signal);
    }

    public void AddActionToSignals<T>(Dictionary<Action<T>, Signal<T>[]> _dic)
    {
        foreach (var dicEntry in _dic)
            foreach (var signal in dicEntry.Value)
                AddActionToSignal(dicEntry.Key, signal);
    }

    public void AddActionToSignals<T, U>(Dictionary<Action<T, U>, Signal<T, U>[]> _dic)
    {
        foreach (var dicEntry in _dic)
            foreach (var signal in dicEntry.Value)
                AddActionToSignal(dicEntry.Key, signal);
    }

    public void AddActionToSignals<T, U, V>(Dictionary<Action<T, U, V>, Signal<T, U, V>[]> _dic)
    {
        foreach (var dicEntry in _dic)
            foreach (var signal in dicEntry.Value)
                AddActionToSignal(dicEntry.Key, signal);
    }

    public void AddActionToSignals<T, U, V, W>(Dictionary<Action<T, U, V, W>, Signal<T, U, V, W>[]> _dic)
    {
        foreach (var dicEntry in _dic)
            foreach (var signal in dicEntry.Value)
                AddActionToSignal(dicEntry.Key, signal);
    }

    #endregion

    public void RemoveAll()
    {
        // Runs the stored removals in the order they were attached, then resets to an empty
        // delegate so a second call does nothing and new attachments start a fresh list.
        removeAction();
        removeAction = () => { };
    }
}
