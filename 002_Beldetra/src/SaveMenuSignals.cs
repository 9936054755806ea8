/*
 * Signals that open the save menu, switch between save and load mode, and announce the selected
 * slot.
 */
using strange.extensions.signal.impl;

public class SaveMenuSignals
{
    public Signal ShowSaveGameMenu = new Signal();
    public Signal SetMenuToSave = new Signal();
    public Signal SetMenuToLoad = new Signal();
    public Signal<SaveMetadata> SelectedSlot = new Signal<SaveMetadata>();
}
