/*
 * Signals shared by title-screen items: HideMenu is dispatched to take the menu away,
 * MenuUpFinished is awaited afterwards, and DisableMenu and EnableMenu toggle item interactivity.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class TitleScreenSignals
{
	//inform options menu to go up
	public Signal MenuUp = new Signal();

	public Signal HideMenu = new Signal();

	public Signal DisableMenu = new Signal();

	public Signal EnableMenu = new Signal();

	public Signal MenuUpFinished = new Signal();
}
