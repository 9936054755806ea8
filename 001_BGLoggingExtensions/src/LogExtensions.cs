/*
 * Extension methods on format strings that, when EnableAllLogs is set, fill in the arguments with
 * string.Format, echo the text to the Unity console if ShouldLogToConsole is set, and pass a
 * colour-tagged copy to a static callback if ShouldFireLogAction is set. LogWarning and LogError
 * share logGeneral, and the color and ToHex helpers build Unity rich-text colour tags.
 */
using System;
using UnityEngine;

namespace BGLogging.Extensions
{
    public static class LogExtensions
    {
        public static bool EnableAllLogs;

        public static bool ShouldFireLogAction;

        /// <summary>
        /// Empty delegates let the callbacks be invoked with no subscriber attached.
        /// </summary>
        public static Action<string> OnLogAction = delegate(string log) {};

        public static Action<string> OnLogWarningAction = delegate(string log) {};

        public static Action<string> OnLogErrorAction = delegate(string log) {};

        public static bool ShouldLogToConsole;

        public static string LogWarning(this string theString, params object[] objects)
        {
            // Returns before formatting, so neither the console nor the callback runs.
            if ( !EnableAllLogs )
            {
                return "";
            }

            string text = logGeneral(Debug.LogWarning, theString, objects);

            if ( ShouldFireLogAction )
            {
                OnLogWarningAction("<warning> {0}".format(text).color(Color.yellow));
            }

            // The warning's return value is wrapped in yellow tags, while LogError returns plain
            // text.
            return text.color(Color.yellow);
        }

        public static string LogError(this string theString, params object[] objects)
        {
            if ( !EnableAllLogs )
            {
                return "";
            }

            string text = logGeneral(Debug.LogError, theString, objects);

            if ( ShouldFireLogAction )
            {
                OnLogErrorAction("<error> {0}".format(text).color(Color.red));
            }

            return text;
        }

        static string logGeneral(Action<string> consoleLogAction, string theString, object[] objects)
        {
            string text = theString.format(objects);

            if ( ShouldLogToConsole )
            {
                consoleLogAction(text);
            }

            return text;
        }

        static string color(this object message, Color color)
        {
            return "<color=#{0}>{1}</color>".format(color.ToHex(), message);
        }

        static string format(this string theString, params object[] objects)
        {
            return string.Format(theString, objects);
        }

        static string ToHex(this Color color)
        {
            Color32 color2 = color;
            // Gives the RGBA hex string, e.g. Color.red becomes 255,0,0,255 and "FF0000FF".
            return string.Format("{0}{1}{2}{3}", color2.r.ToString("X2"), color2.g.ToString("X2"), color2.b.ToString("X2"), color2.a.ToString("X2"));
        }
    }
}
