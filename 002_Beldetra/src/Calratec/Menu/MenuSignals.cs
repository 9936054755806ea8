/*
 * Declares the StrangeIoC signals that menu views share. TabbedMenu listens to TabLeft and
 * TabRight, Tab dispatches SetSelectedGameObject when shown, and GoBack asks the menu to step
 * back.
 */
using UnityEngine;

namespace Calratec.Menu
{
    public class MenuSignals : Assets.Beldetra.IoC.InputSignals
    {
        public strange.extensions.signal.impl.Signal TabLeft = new strange.extensions.signal.impl.Signal();
        public strange.extensions.signal.impl.Signal TabRight = new strange.extensions.signal.impl.Signal();

        public strange.extensions.signal.impl.Signal GoBack = new strange.extensions.signal.impl.Signal();

        public strange.extensions.signal.impl.Signal<GameObject> SetSelectedGameObject = new strange.extensions.signal.impl.Signal<GameObject>();

    }
}
