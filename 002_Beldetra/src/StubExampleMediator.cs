/*
 * Test mediator that, once registered, calls init on its injected view and routes each dispatch of
 * the injected signal to the view's someFunctionWasCalled.
 */
using strange.extensions.signal.impl;

public class StubExampleMediator
{
    [Inject]
    public MockExampleView view{ get; set; }

    [Inject]
    public Signal exampleSignal{ get; set; }

    public void PreRegister()
    {
    }

    public void OnRegister()
    {
        exampleSignal.AddListener(onSomeFunctionCalled);
        view.init();
    }

    private void onSomeFunctionCalled()
    {
        view.someFunctionWasCalled();
    }
}
