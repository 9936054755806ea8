/*
 * Holds the game-wide signals as public fields, each created when the object is built. Only
 * ItemPickup (an IBeldetraItem) and ItemInteract (an item plus an InteractionType) carry data;
 * every other signal has no parameters. The class has no logic. Because the fields are not
 * readonly, reassigning one swaps in a new Signal, and listeners stay on the old object.
 */
using Beldetra.InteractiveItem;
using strange.extensions.signal.impl;

namespace Calratec
{
    public class GameSignals
    {
        public Signal StartGame = new Signal();

        public Signal StopGame = new Signal();


        public Signal ConfirmActivation = new Signal();

        public Signal ExitingScene = new Signal();


        public Signal PauseGame = new Signal();

        public Signal UnpauseGame = new Signal();


        public Signal HidePauseMenu = new Signal();



        public Signal<IBeldetraItem> ItemPickup = new Signal<IBeldetraItem>();

        public Signal<IBeldetraItem, InteractionType> ItemInteract = new Signal<IBeldetraItem, InteractionType>();

        public Signal BeforeSceneChange = new Signal();

        public Signal Start = new Signal();

        public Signal ChangeUserProfile = new Signal();

        public Signal GameSaved = new Signal();


        public Signal PluginDialogOpened = new Signal();

        public Signal PluginDialogClosed = new Signal();

        public Signal RefreshSaveSlots = new Signal();

        public Signal GlobalPauseGame = new Signal();
    }
}
