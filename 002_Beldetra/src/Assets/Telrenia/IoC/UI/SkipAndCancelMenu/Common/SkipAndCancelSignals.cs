/*
 * Declares the Strange signals for skip and cancel menu traffic, plus the payload that tells
 * listeners which of three prompts to show. Only ShowSkipAndCancelMenu carries an argument, a
 * SkipAndCancelSignalData. All the other signals dispatch with none.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.context.api;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common
{
    public class ShowSkipAndCancelMenu : Signal<SkipAndCancelSignalData> { }

    public class SkipAndCancelSignalData
    {
        public bool ShowSkipMenu;
        public bool ShowCancelMenu;
        public bool ShowCantSkipMenu;

        /// <summary>
        /// Arguments map in order: skip, cancel, cannot-skip.
        /// </summary>
        public SkipAndCancelSignalData(bool showSkip, bool showCancel, bool cantSkip)
        {
            ShowSkipMenu = showSkip;
            ShowCancelMenu = showCancel;
            ShowCantSkipMenu = cantSkip;
        }
    }

    public class UpdateSkipAndCancelMenu : Signal { }

    public class SkipPressed : Signal { }
    public class CancelPressed : Signal { }

    public class ShowExamineMenu : Signal { }
    public class HideExamineMenu : Signal { }

    public class ShowExitMenu : Signal { }
    public class HideExitMenu : Signal { }
}
