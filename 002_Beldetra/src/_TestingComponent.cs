/*
 * A base for scene integration tests built on a Strange view. Start swaps the context's input
 * handler for a fake, builds FakeInputer on the real context manager, then runs OnStart so the
 * subclass can queue scenarios with AddScenerio. DelayStart then runs the queued scenarios one
 * after another and passes the test at the end unless the Keep Test Running toggle is on. An empty
 * queue makes the test fail at once. OnGUI shows time and step and offers instant pass and fail
 * buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;
using Calratec.InputManager;
using UnityEngine;
using Mediator = strange.extensions.mediation.impl.Mediator;

[IntegrationTest.Timeout(1000)]
public class _TestingComponent : strange.extensions.mediation.impl.View
{
    /// <summary>
    /// Starts at -1 so the first step shown is 0; both scenario steps and the wait helpers increase
    /// it, so a wait step counts twice.
    /// </summary>
    private int _step = -1;
    /// <summary>
    /// Set from the OnGUI toggle; when on, finishing all scenarios does not pass the test.
    /// </summary>
    private bool _shouldKeepRunning = false;
    public FakeInputerHandler FakeInputer;
    /// <summary>
    /// Enumerators are queued here and not started until RunScenarios runs.
    /// </summary>
    protected List<IEnumerator> Runner = new List<IEnumerator>();

    private void OnGUI()
    {
        GUILayout.Label("Time: " + Time.time);
        GUILayout.Label("Step: " + _step);
        if (GUILayout.Button("Instant Pass"))
        {
            IntegrationTest.Pass();
        }
        if (GUILayout.Button("Instant Fail"))
        {
            IntegrationTest.Fail("<Instant Fail Called>");
        }

        _shouldKeepRunning = GUILayout.Toggle(_shouldKeepRunning, "Keep Test Running", GUI.skin.button);
    }

    public void Start()
    {
        InitInputHandler();
        OnStart();
        // OnStart has already run, so scenarios it added are in Runner before the empty check.
        DelayStart(delegate { }, 0).ToCoroutine(this);
    }

    protected IEnumerator DelayStart(Action theAction, float seconds)
    {
        yield return new WaitForSeconds(seconds);
        theAction.Invoke();

        // With no scenarios, a step that fails the test is queued, so an empty test never passes.
        if (Runner.Count == 0)
        {
            Runner.Add(quickTestEnd());
        }
        RunScenarios().ToCoroutine(this);
    }

    protected CrossContext GetContext()
    {
        var contextView = FindObjectOfType<ContextView>();
        return (CrossContext) contextView.context;
    }

    private void InitInputHandler()
    {
        var contextView = FindObjectOfType<ContextView>();
        var context = (CrossContext) contextView.context;
        // The old binding is removed first so the fake becomes the only IInputHandler in the
        // context.
        context.injectionBinder.Unbind<IInputHandler>();
        var testingService = new FakeInputHandlerWithUpdate();
        context.injectionBinder.Bind<IInputHandler>().ToValue(testingService);
        // The fake was built with new, so injection fills its contextManager property.
        context.injectionBinder.injector.Inject(testingService);
        FakeInputer = new FakeInputerHandler(context.injectionBinder.GetInstance<IContextManager>());
    }

    protected void AddScenerio(params IEnumerator[] scenarioDefinition)
    {
        Runner.Add(scenarioDefinitionCoroutine(scenarioDefinition));
    }

    IEnumerator RunScenarios()
    {
        foreach (IEnumerator x in Runner)
        {
            // Each scenario is yielded in turn, so the next starts only after the previous one
            // finishes.
            yield return x.ToCoroutine(this);
        }

        if (!_shouldKeepRunning)
        {
            IntegrationTest.Pass();
        }
    }

    private IEnumerator quickTestEnd()
    {
        IntegrationTest.Fail("<QUICK END CALLED>");
        yield return null;
    }

    IEnumerator scenarioDefinitionCoroutine(IEnumerator[] scenarioDefinition)
    {
        foreach (IEnumerator x in scenarioDefinition)
        {
            // Counted before the step starts, so the label shows the step now running.
            _step++;
            yield return x.ToCoroutine(this);
        }
    }

    public virtual void OnStart()
    {
        Init();
    }

    public IEnumerator waitForSeconds(float seconds)
    {
        _step++;
        yield return new WaitForSeconds(seconds);
    }

    public IEnumerator waitForTestTime(float testTime)
    {
        _step++;
        // Waits until the absolute Time.time reaches testTime, checking each frame; a time already
        // past returns on the first step.
        while (Time.time < testTime)
        {
            yield return null;
        }
    }

    public IEnumerator FailNotImpimented()
    {
        IntegrationTest.Fail("<< Not Implimented >>");
        yield return null;
    }

    public IEnumerator SetTimeScale(float timeScale)
    {
        // Sets Unity's global time scale, which stays in effect for later steps until set again.
        Time.timeScale = timeScale;
        yield return null;
    }

    public virtual void Init()
    {
    }
}
