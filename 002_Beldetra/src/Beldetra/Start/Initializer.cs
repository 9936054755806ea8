/*
 * Abstract base for platform initializers: it exposes four lifecycle signals, and subclasses
 * supply Terminate and the IsFullyInitialized flag that InitializerView polls before PostInit.
 */
using Calratec;
using strange.extensions.signal.impl;

namespace Beldetra.Start
{
	public abstract class Initializer 
	{
		public Signal OnConstrained = new Signal();
		public Signal OnReturnFromConstrained = new Signal();
		public Signal OnSuspending = new Signal();
		public Signal OnResuming = new Signal();


	    public abstract void Terminate();
	    public abstract bool IsFullyInitialized {get;}
    }
}
