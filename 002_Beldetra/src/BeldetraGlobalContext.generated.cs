/*
 * A signal context whose mapBindings adds nothing beyond the base SignalContext bindings.
 */
using UnityEngine;
using Calratec;

public class BeldetraGlobalContext : SignalContext
{
	public BeldetraGlobalContext (MonoBehaviour contextView)
		: base(contextView)
	{
		
	}

	protected override void mapBindings ()
	{
		base.mapBindings ();
	}
}
