/*
 * Signals shared by the outside-ship code, plus a delegate that hands out the outside item.
 */
using System;
using strange.extensions.signal.impl;

public class ImperialiseOutsideItemSignals
{
    public Signal StartOutsideImperialiseFirstTime = new Signal ();
    public Signal StartOutsideImperialise = new Signal ();
    public Func<ImperialiseOutsideItem> GetItem;
}
