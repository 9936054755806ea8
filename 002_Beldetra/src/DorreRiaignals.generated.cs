/*
 * Holds one Signal, Update, created with each instance.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class DorreRiaignals
{
	public Signal Update = new Signal ();

	public DorreRiaignals ()
	{
	}
}
