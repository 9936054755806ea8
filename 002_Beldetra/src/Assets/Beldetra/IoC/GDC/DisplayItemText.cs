/*
 * A StrangeIoC signal carrying the text to show for an item.
 */
using strange.extensions.signal.impl;
using UnityEngine.UI;

namespace Assets.Beldetra.IoC.GDC
{
    public class DisplayItemText : Signal<string>
    {
    }
}
