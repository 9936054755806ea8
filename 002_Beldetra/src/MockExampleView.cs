/*
 * Minimal IView for tests whose two flags record whether init ran and whether the mediator's
 * signal callback reached it.
 */
using strange.extensions.mediation.api;

public class MockExampleView : IView
{
	public bool isInitted;
	public bool wasSomeFunctionCalled;

	public bool requiresContext{get;set;}
	public bool registeredWithContext{get;set;}
	public bool autoRegisterWithContext{get;set;}

	internal void init()
	{
		isInitted = true;
	}

	internal void someFunctionWasCalled()
	{
		wasSomeFunctionCalled = true;
	}
}
