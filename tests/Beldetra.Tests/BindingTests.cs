/*
 * Each test starts a scene and runs a couple of frames, then reads bindings through Game.Get for a
 * chosen ContextView. It compares what contexts hand out either by type or by reference. The first
 * follows the loader's context across a real scene load, and the second registers a scene built on
 * the save-test bootstrap. The last two dispatch signals and check the model or listener they
 * reach.
 */
using Assets.Beldetra.IoC.CockpitSim;
using Assets.Beldetra.IoC.CockpitSim.Context;
using Assets.Beldetra.IoC.CockpitSim.Model;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Beldetra.Achievements;
using Beldetra.Start;
using Calratec;
using Calratec.Data;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The StrangeIoC binding rules the game rests on, through its own contexts: the persistent
	/// scene loader's context binds the platform and the shared services across contexts, once;
	/// the "bind only when unbound" guards keep the first binding; a context's own binding comes
	/// before the shared one; a signal bound to a command makes the command with its value.
	/// </summary>
	public class BindingTests
	{
		/// <summary>
		/// FindObjectOfType gives null when no such bootstrap is loaded, so the later Game.Get
		/// calls would then have no context to read.
		/// </summary>
		static ContextView view<T>() where T : ContextView
		{
			return Object.FindObjectOfType<T>();
		}

		[Fact]
		public void TheLoaderBindsTheMobilePlatformOnceAndTheLevelsSeeItsAndTheFirstContextsSharedBindings()
		{
			Game.Start("Initialise");
			Game.Run(2);
			ContextView loader = view<SceneLoaderBootstrap>();
			var achievements = Game.Get<IAchievementManager>(loader);
			var recaps = Game.Get<IStoryRecapManager>(view<InitialiseBootstrap>());
			Assert.IsType<IOSAchievementManager>(achievements);
			Assert.Equal("IOSUserHandler", Game.Get<UserHandler>(loader).GetType().Name);
			Assert.IsType<StandardInitializer>(Game.Get<Initializer>(loader));
			Assert.Equal("EditorRunner", Game.Get<ApiRunner>(loader).GetType().Name);
			Assert.IsType<PlayerPrefSaver<FileSave>>(Game.Get<ISaver<FileSave>>(loader));
			// Same, not Equal: the loader must bind the configured log instance itself.
			Assert.Same(Configs.TheOnScreenLog, Game.Get<LordeNor>(loader));

			// The load goes through the loader's own bound scene loader, so the scene change
			// happens the way the game makes it.
			Game.Get<ISceneLoader>(loader).Load(Beldetra.Loader.Levels.InsideImperialise);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
			ContextView inside = view<global::Assets.Beldetra.IoC.GDC.GDCBootstrap>();
			// The same view after the load shows the loader's GameObject outlived the scene
			// change, which the shared bindings checked next depend on.
			Assert.Same(loader, view<SceneLoaderBootstrap>());
			Assert.Same(achievements, Game.Get<IAchievementManager>(inside));
			Assert.Same(Game.Get<ISceneLoader>(loader), Game.Get<ISceneLoader>(inside));
			Assert.Same(Game.Get<GameSignals>(loader), Game.Get<GameSignals>(inside));
			Assert.Same(recaps, Game.Get<IStoryRecapManager>(inside));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ATestContextsOwnBindingsComeFirstAndItsInitializerMapperKeepsTheLoadersShared()
		{
			Game.Start("Initialise");
			Game.Run(2);
			ContextView loader = view<SceneLoaderBootstrap>();
			// The factory gives EngineHost a scene of that name holding one GameObject with the
			// save-test bootstrap, so Game.Load below can open it.
			EngineHost.RegisterScene("BeldetraSaveTests", () => new GameObject("BeldetraSaveTests", typeof(BeldetraSaveTestBootstrap)));

			Game.Load("BeldetraSaveTests");
			ContextView saveTests = view<BeldetraSaveTestBootstrap>();
			// The loader keeps its real scene loader and recap manager while the test context gets
			// fakes, so the context's own binding wins inside it only.
			Assert.IsType<Calratec.SceneLoader>(Game.Get<ISceneLoader>(loader));
			Assert.IsType<FakeSceneLoader>(Game.Get<ISceneLoader>(saveTests));
			Assert.IsType<FakeStoryRecapManager>(Game.Get<IStoryRecapManager>(saveTests));
			Assert.IsType<StoryRecapManager>(Game.Get<IStoryRecapManager>(loader));
			// The services the test context does not bind itself are the very instances the loader
			// made.
			Assert.Same(Game.Get<LordeNor>(loader), Game.Get<LordeNor>(saveTests));
			Assert.Same(Game.Get<SignalHandler>(loader), Game.Get<SignalHandler>(saveTests));
			Assert.Same(Game.Get<GameSignals>(loader), Game.Get<GameSignals>(saveTests));
			Assert.Same(Game.Get<SavingGUI>(loader), Game.Get<SavingGUI>(saveTests));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheCockpitsThreatSignalMakesItsCommandWithTheAmountAndTheModelFloorsItAndOnlyRaisesTheStatus()
		{
			Game.Start("CockpitSim");
			Game.Run(2);
			ContextView cockpit = view<CockpitSimBootstrap>();
			var threat = Game.Get<ChangeThreat>(cockpit);
			var model = Game.Get<ICockpitSimModel>(cockpit);

			// Worked through: 2.5 gives Warning; then -1 leaves 1.5, still Warning; then -5 floors
			// at 0 rather than -3.5; then 4.5 gives Critical.
			threat.Dispatch(2.5f);
			Assert.Equal(2.5f, model.Threat);
			Assert.Equal(SystemStatus.Warning, model.Status);
			threat.Dispatch(-1f);
			Assert.Equal(1.5f, model.Threat);
			// At 1.5 the status stays Warning, which shows that lowering the threat does not bring
			// the status back down.
			Assert.Equal(SystemStatus.Warning, model.Status);
			threat.Dispatch(-5f);
			Assert.Equal(0f, model.Threat);
			threat.Dispatch(4.5f);
			Assert.Equal(SystemStatus.Critical, model.Status);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheSkipMenusUpdateSignalRunsItsPooledCommandOnEveryDispatch()
		{
			Game.Start("InsideImperialise");
			Game.Run(5);
			int shown = 0;
			Level.Get<ShowSkipAndCancelMenu>().AddListener(data =>
			{
				// The flags are checked inside the listener, so a dispatch showing any menu fails
				// the test where it happens.
				Assert.False(data.ShowSkipMenu || data.ShowCancelMenu || data.ShowCantSkipMenu);
				shown++;
			});

			Level.Get<UpdateSkipAndCancelMenu>().Dispatch();
			Level.Get<UpdateSkipAndCancelMenu>().Dispatch();
			// Two dispatches must reach the listener twice, which shows the pooled command runs on
			// every dispatch and not just the first.
			Assert.Equal(2, shown);
			Game.AssertNoExceptions();
		}
	}
}
