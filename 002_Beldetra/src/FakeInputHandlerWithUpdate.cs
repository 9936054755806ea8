/*
 * An input handler used in tests whose only work is forwarding Update to the injected context
 * manager; the methods that add or merge inputs do nothing.
 */
using Calratec.InputManager;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

public class FakeInputHandlerWithUpdate : IInputHandler
{
    /// <summary>
    /// Filled by the injector; _TestingComponent injects it right after binding this handler,
    /// before any Update.
    /// </summary>
    [Inject]
    public IContextManager contextManager { get; set; }

    public void Update()
    {
        contextManager.Update();
    }

    public void Clear()
    {
    }

    public void AddButtonInput(int key, ButtonInputCommand input)
    {
    }

    public void AddTwoAxisInput(int key, TwoAxisInputCommand input)
    {
    }

    public void MergeIn()
    {
    }
}
