using System.Collections.Generic;
using BGLogging.Extensions;
using Xunit;

namespace Beldetra.Tests
{
	[Collection("Game")]
	public class LogExtensionsTests
	{
		[Fact]
		public void LogsOnlyWhenEnabledAndTagsTheWarningYellowAndTheErrorListenerRed()
		{
			var warnings = new List<string>();
			var errors = new List<string>();
			LogExtensions.OnLogWarningAction = warnings.Add;
			LogExtensions.OnLogErrorAction = errors.Add;
			LogExtensions.ShouldFireLogAction = true;
			try
			{
				LogExtensions.EnableAllLogs = false;
				Assert.Equal("", "door {0}".LogWarning(1));
				Assert.Equal("", "door {0}".LogError(1));
				Assert.Empty(warnings);
				Assert.Empty(errors);

				LogExtensions.EnableAllLogs = true;
				Assert.Equal("<color=#FFEB04FF>door 1</color>", "door {0}".LogWarning(1));
				Assert.Equal(new[] { "<color=#FFEB04FF><warning> door 1</color>" }, warnings);

				Assert.Equal("door 2", "door {0}".LogError(2));
				Assert.Equal(new[] { "<color=#FF0000FF><error> door 2</color>" }, errors);
			}
			finally
			{
				LogExtensions.EnableAllLogs = false;
				LogExtensions.ShouldFireLogAction = false;
				LogExtensions.OnLogWarningAction = delegate {};
				LogExtensions.OnLogErrorAction = delegate {};
			}
		}
	}
}
