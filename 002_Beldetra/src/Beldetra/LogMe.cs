/*
 * Console logging is gated by a static set of bit-flag categories. A message prints only when
 * State contains its category, and calls without a category use NoDefinedState. A chainable
 * Stopwatch wrapper prints elapsed milliseconds or ticks.
 */
using UnityEngine;
using Calratec.Extensions;
using System;
using UnityEngine.UI;
using Beldetra.Common;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

namespace Beldetra
{
    public static class LogMe
    {
        const string LOG_STATE_PREF = "LOG_STATE_PREF";

        /// <summary>
        /// Each value is a single bit, so categories can be combined with | both in State and in
        /// the argument passed to Log.
        /// </summary>
        [Flags]
        public enum LogState
        {
            NoDefinedState = 1 << 0,
            Saving = 1 << 1,
            Dialog = 1 << 2,
            InteractionWheel = 1 << 3,
            Inventory = 1 << 4,
            Player = 1 << 5,
            LoadOrder = 1 << 6,
            AledAi_GoingToSpecificDestination = 1 << 7,
            AledAi_Teleport = 1 << 8,
            SteamSaving = 1 << 9
        }

        /// <summary>
        /// Defaults to zero, so every Log call is suppressed until some bits are assigned.
        /// </summary>
        public static LogState State;

        /// <summary>
        /// One timer shared by all callers; CreateTimer returns a separate one.
        /// </summary>
        public static AdvancedStopWatch Time = new AdvancedStopWatch();

        public static void SaveState(LogState state)
        {
        }

        public static void Log(object message, LogState state)
        {
            // HasFlag needs every bit of the argument to be set, so Log(msg, Saving | Dialog)
            // prints only when both are enabled.
            if (State.HasFlag(state))
            {
                Debug.Log(message);
            }
        }

        public static void Log(object message)
        {
            Log(message, LogState.NoDefinedState);
        }

        public static void LogTheState()
        {
            Debug.Log(State);
        }
        

        public static void Log(object message, UnityEngine.Object context, LogState state)
        {
            if (HasState(state))
            {
                Debug.Log(message, context);
            }
        }

        /// <summary>
        /// The action runs only when the category is enabled, so costly message building is skipped
        /// otherwise; a null action is ignored.
        /// </summary>
        public static void Log(Action debugAction, LogState state)
        {
            if (HasState(state))
            {
                if (debugAction != null)
                {
                    debugAction();
                }
            }
        }

        public static void Log(Action debugAction)
        {
            Log(debugAction, LogState.NoDefinedState);
        }

        public static string ColorIn(object message, Color color)
        {
            return message.color(color);
        }

        public static bool HasState(LogState logState)
        {
            return State.HasFlag(logState);
        }
        
        public static AdvancedStopWatch CreateTimer()
        {
            return new AdvancedStopWatch();
        }
    }

    /// <summary>
    /// Each method except ContiualTime returns this same instance, so calls chain, e.g.
    /// CreateTimer().Start() ... .Stop().LogMilli("load ", " ms").
    /// </summary>
    public class AdvancedStopWatch
    {
        Stopwatch _stopwatch = new Stopwatch();

        public AdvancedStopWatch Reset()
        {
            _stopwatch.Reset();

            return this;
        }

        public AdvancedStopWatch Start()
        {
            _stopwatch.Start();

            return this;
        }

        public AdvancedStopWatch Stop()
        {
            _stopwatch.Stop();

            return this;
        }

        /// <summary>
        /// Prints the bare number with no prefix or suffix.
        /// </summary>
        public AdvancedStopWatch LogMilli()
        {
            LogMilli(string.Empty, string.Empty);

            return this;
        }

        public void ContiualTime()
        {
        }

        /// <summary>
        /// ElapsedMilliseconds is whole milliseconds accumulated across Start/Stop pairs until
        /// Reset.
        /// </summary>
        public AdvancedStopWatch LogMilli(string prefix, string suffix)
        {
            Debug.Log(prefix + _stopwatch.ElapsedMilliseconds + suffix);

            return this;
        }

        /// <summary>
        /// These are Stopwatch ticks, whose length depends on Stopwatch.Frequency, not
        /// 100-nanosecond TimeSpan ticks.
        /// </summary>
        public AdvancedStopWatch LogTicks(string prefix, string suffix)
        {
            Debug.Log(prefix + _stopwatch.ElapsedTicks + suffix);

            return this;
        }
    }
}
