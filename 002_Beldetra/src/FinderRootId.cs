/*
 * An Id that carries its own Finder, created with the component.
 */
using UnityEngine;
using Calratec;
using Beldetra.Common;

public class FinderRootId : Id {
	public Finder TheFinder = new Finder();
}
