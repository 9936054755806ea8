using BGLogging.Extensions;
using UnityEngine;

namespace BGLogging
{
    /// <summary>
    /// The logging entry, in the shape of the engine's Debug so a file can take it as its Debug.
    /// It goes through LogExtensions: nothing is logged until EnableAllLogs is set, the console is
    /// written only with ShouldLogToConsole, and the listeners are called only with
    /// ShouldFireLogAction.
    /// </summary>
    public static class BGLog
    {
        public static void Log(object message)
        {
            if ( !LogExtensions.EnableAllLogs )
            {
                return;
            }

            string text = message == null ? "Null" : message.ToString();

            if ( LogExtensions.ShouldLogToConsole )
            {
                Debug.Log(text);
            }

            if ( LogExtensions.ShouldFireLogAction )
            {
                LogExtensions.OnLogAction(text);
            }
        }

        public static void LogWarning(object message)
        {
            LogExtensions.LogWarning("{0}", message);
        }

        public static void LogError(object message)
        {
            LogExtensions.LogError("{0}", message);
        }
    }
}
