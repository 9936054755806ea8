/*
 * The constructor points the static log listeners of LogExtensions at this instance's lists and
 * sends Console.Out to a StringWriter. Dispose puts the console back and resets every switch and
 * listener, because that state is static and outlives the instance. Placing the class in the
 * "Game" collection keeps xUnit from running it in parallel with the other classes in that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BGLogging;
using BGLogging.Extensions;
using Xunit;

namespace Beldetra.Tests
{
	[Collection("Game")]
	public class LogExtensionsTests : IDisposable
	{
		readonly List<string> logs = new List<string>();
		readonly List<string> warnings = new List<string>();
		readonly List<string> errors = new List<string>();
		readonly StringWriter console = new StringWriter();
		/// <summary>
		/// Field initialisers run before the constructor body, so this keeps the real console from
		/// before SetOut for Dispose to restore.
		/// </summary>
		readonly TextWriter standardOutput = Console.Out;

		public LogExtensionsTests()
		{
			LogExtensions.OnLogAction = logs.Add;
			LogExtensions.OnLogWarningAction = warnings.Add;
			LogExtensions.OnLogErrorAction = errors.Add;
			Console.SetOut(console);
		}

		public void Dispose()
		{
			Console.SetOut(standardOutput);
			LogExtensions.EnableAllLogs = false;
			LogExtensions.ShouldFireLogAction = false;
			LogExtensions.ShouldLogToConsole = false;
			// Empty delegates replace the list-adding listeners so that later logging cannot add
			// to this instance's lists.
			LogExtensions.OnLogAction = delegate {};
			LogExtensions.OnLogWarningAction = delegate {};
			LogExtensions.OnLogErrorAction = delegate {};
		}

		[Fact]
		public void LogsOnlyWhenEnabledAndTagsTheWarningYellowAndTheErrorListenerRed()
		{
			LogExtensions.ShouldFireLogAction = true;
			// With the listener switch on but EnableAllLogs off, both calls return "" and no
			// listener runs.
			Assert.Equal("", "door {0}".LogWarning(1));
			Assert.Equal("", "door {0}".LogError(1));
			Assert.Empty(warnings);
			Assert.Empty(errors);

			LogExtensions.EnableAllLogs = true;
			Assert.Equal("<color=#FFEB04FF>door 1</color>", "door {0}".LogWarning(1));
			Assert.Equal(new[] { "<color=#FFEB04FF><warning> door 1</color>" }, warnings);

			// LogError returns the plain formatted text while its listener gets the red error tag;
			// LogWarning returns its coloured text instead. The console stays empty because
			// ShouldLogToConsole is off.
			Assert.Equal("door 2", "door {0}".LogError(2));
			Assert.Equal(new[] { "<color=#FF0000FF><error> door 2</color>" }, errors);
			Assert.Equal("", console.ToString());
		}

		[Fact]
		public void BGLogWritesTheConsoleAndCallsTheListenersEachOnlyWithItsSwitch()
		{
			BGLog.Log("hatch");
			BGLog.LogWarning("hatch");
			BGLog.LogError("hatch");
			Assert.Equal("", console.ToString());
			Assert.Empty(logs);

			// EnableAllLogs on its own writes nowhere: the console also needs ShouldLogToConsole,
			// and the listeners need ShouldFireLogAction.
			LogExtensions.EnableAllLogs = true;
			BGLog.Log("hatch");
			Assert.Equal("", console.ToString());
			Assert.Empty(logs);

			LogExtensions.ShouldLogToConsole = true;
			BGLog.Log(null);
			BGLog.LogWarning("hatch");
			BGLog.LogError(3);
			// A null message is written as "Null", and warnings and errors get their prefixes; the
			// final newline makes Split give an empty last element.
			Assert.Equal(new[] { "Null", "Warning: hatch", "Error: 3", "" }, console.ToString().Split(Environment.NewLine));
			Assert.Empty(logs);
			Assert.Empty(warnings);

			LogExtensions.ShouldLogToConsole = false;
			LogExtensions.ShouldFireLogAction = true;
			BGLog.Log("hatch");
			BGLog.LogWarning("hatch");
			BGLog.LogError("hatch");
			Assert.Equal(new[] { "hatch" }, logs);
			Assert.Equal(new[] { "<color=#FFEB04FF><warning> hatch</color>" }, warnings);
			Assert.Equal(new[] { "<color=#FF0000FF><error> hatch</color>" }, errors);
		}
	}
}
