/*
 * Exercises the on-screen log and the integration-test fixture through their static state. The log
 * keeps nothing while LogExtensions.ShouldFireLogAction is off. Once the flag is on, a search
 * gives the matching lines newest first, cut to what fits the screen. Each fixture is a component
 * added to a new GameObject in a loaded scene. Frames run until IntegrationTest holds a result,
 * and then the fixture's per-test bundles are read.
 */
using System.Collections;
using System.Linq;
using BGLogging.Extensions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The developer tools: the on-screen log and the integration-test fixture.
	/// </summary>
	public class DebugToolsTests
	{
		[Fact]
		public void TheOnScreenLogKeepsLinesOnlyWhenLoggingIsOnAndASearchGivesTheNewestThatFitTheScreen()
		{
			var log = new LordeNor();
			try
			{
				log.Log("door 0");
				Assert.Empty(log.GetSearchRange("door"));

				LogExtensions.ShouldFireLogAction = true;
				for (int i = 1; i <= 50; i++)
				{
					log.Log("door " + i);
				}
				log.Log("hatch");

				var found = log.GetSearchRange("door");
				// One line fits per 28 pixels of screen height, rounded down: at 1080 pixels that
				// is 38, so the oldest line returned is door 13.
				Assert.Equal(Screen.height / 28, found.Count);
				Assert.Equal("door 50", found.First());
				Assert.Equal("door " + (51 - found.Count), found.Last());
				Assert.Equal(new[] { "hatch" }, log.GetSearchRange("hat"));
				// The match is case-sensitive.
				Assert.Empty(log.GetSearchRange("Hatch"));
			}
			finally
			{
				// The flag is static and outlives the test, so it is turned off whatever the
				// asserts did.
				LogExtensions.ShouldFireLogAction = false;
			}
		}

		class Checks : UnityIntergrationTestFixture
		{
			public static int Runs;

			public static void Restart()
			{
				// Statics outlive a fixture, so a stale _testFixture and run count are cleared
				// before the next one is built.
				_testFixture = null;
				Runs = 0;
			}

			public bool Passed(int test)
			{
				return _testBundles[test].HasPassed();
			}

			[UnityIntergrationTest]
			void OneIsOne()
			{
				Runs++;
				Calratec.TestFramework.Assert.AreEqual(1f, 1f);
			}

			[UnityIntergrationTest]
			void OneIsTwo()
			{
				Runs++;
				Calratec.TestFramework.Assert.AreEqual(1f, 2f);
			}
		}

		[Fact]
		public void TheIntegrationFixtureRunsEachMarkedTestInAFreshSceneThenFailsIfAnyFailed()
		{
			Game.Reset();
			EngineHost.RegisterScene("NodeCanvasUpgradeTest", () => { });
			Game.Load("NodeCanvasUpgradeTest");
			int loads = 0;
			// Loads are counted only after the scene's own load, so two means one scene load per
			// marked test.
			SceneManager.sceneLoaded += (scene, mode) => loads++;
			IntegrationTest.ClearResults();
			Checks.Restart();

			var fixture = new GameObject("Fixture").AddComponent<Checks>();
			// The fixture has at most 10 frames to post its result.
			Assert.True(Game.RunUntil(() => IntegrationTest.Results.Count > 0, 10));

			Assert.Equal(2, Checks.Runs);
			Assert.Equal(2, loads);
			Assert.True(fixture.Passed(0));
			Assert.False(fixture.Passed(1));
			Assert.False(IntegrationTest.Results[0].passed);
			Game.AssertNoExceptions();
		}

		class CoroutineChecks : UnityIntergrationTestFixture
		{
			public bool Passed(int test)
			{
				return _testBundles[test].HasPassed();
			}

			[UnityIntergrationTest]
			IEnumerator OneIsOneThenTwoAfterAFrame()
			{
				Calratec.TestFramework.Assert.AreEqual(1f, 1f);
				yield return null;
				Calratec.TestFramework.Assert.AreEqual(1f, 2f);
			}
		}

		[Fact]
		public void ACoroutineTestThatFailsAfterItsFirstFrameFailsTheFixture()
		{
			Game.Reset();
			EngineHost.RegisterScene("NodeCanvasUpgradeTest", () => { });
			Game.Load("NodeCanvasUpgradeTest");
			IntegrationTest.ClearResults();
			Checks.Restart();

			var fixture = new GameObject("Fixture").AddComponent<CoroutineChecks>();
			Assert.True(Game.RunUntil(() => IntegrationTest.Results.Count > 0, 10));

			Assert.False(fixture.Passed(0));
			Assert.False(IntegrationTest.Results[0].passed);
			Game.AssertNoExceptions();
		}
	}
}
