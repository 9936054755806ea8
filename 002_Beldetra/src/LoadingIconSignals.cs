/*
 * Parameterless Show and Hide signals that LoadingIconView listens to for loading icon visibility.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.command.impl;
using Beldetra.Story.Model;
using Beldetra.Story;
using strange.extensions.signal.impl;

public class LoadingIconSignals
{
	public Signal Show = new Signal();
	public Signal Hide = new Signal();
}
