/*
 * Base for per-platform dependency wiring: Map runs three abstract steps in a fixed order, and
 * subclasses fill each step by calling the protected helpers, which register cross-context
 * bindings on the shared injection binder. The helpers cover the three save types InputSave,
 * FileSave and OptionsSave, the achievement manager with the runner, and the initializer with the
 * user handler. The string helpers build tagged log messages from the subclass's MapTag.
 */
using Calratec;
using Calratec.Extensions;
using Calratec.Data;
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;

namespace Beldetra.Start
{
	public abstract class BindingMapper
	{
		private readonly ICrossContextInjectionBinder _injectionBinder;
		protected const string MAP_USED = "Map Used";
		private const string SAVE_MAP_USED = "Save Map Used";

	    protected abstract string MapTag { get; }
	    protected abstract void FireInitializerAndUserMap();
		protected abstract void FireAchievementsAndRunnerMap();
		protected abstract void MapSave();

		protected BindingMapper(ICrossContextInjectionBinder injectionBinder)
		{
		    _injectionBinder = injectionBinder;
		}

		/// <summary>
		/// The initializer and user handler are bound first, then the savers, then the achievements
		/// and runner. Map is the only public entry that runs the three steps.
		/// </summary>
		public void Map()
		{
			FireInitializerAndUserMap();
			MapSave();
			FireAchievementsAndRunnerMap();
		}
			
		protected void MapAsyncPlayerPrefsSaver()
		{
			mapSave<PlayerPrefAsyncSaver<InputSave>, InputSave>();
			mapSave<PlayerPrefAsyncSaver<FileSave>, FileSave>();
			mapSave<PlayerPrefAsyncSaver<OptionsSave>, OptionsSave>();
		}

		protected void MapSyncPlayerPrefsSaver()
		{
			mapSave<PlayerPrefSaver<InputSave>, InputSave>();
			mapSave<PlayerPrefSaver<FileSave>, FileSave>();
			mapSave<PlayerPrefSaver<OptionsSave>, OptionsSave>();
		}

		/// <summary>
		/// Binds ISaver&lt;TSaveType&gt; to TSaverType through the non-singleton cross binding,
		/// unlike the achievement, runner, initializer and user-handler helpers, which use the
		/// singleton variant.
		/// </summary>
		protected void mapSave<TSaverType, TSaveType>()
		    where TSaverType : ISaver<TSaveType>
		    where TSaveType : class
		{
            _injectionBinder.ResolveCrossBinding<ISaver<TSaveType>, TSaverType>();
		}

		protected void MapAchievementsAndRunner<TAchievementManager, TApiRunner>()
		    where TApiRunner : ApiRunner
		    where TAchievementManager : IAchievementManager
		{
            _injectionBinder.ResolveSingletonCrossBinding<IAchievementManager, TAchievementManager>();
            _injectionBinder.ResolveSingletonCrossBinding<ApiRunner, TApiRunner>();
		}

		protected void MapInitializerAndUser<TInitializer, TUserHandler>()
		    where TInitializer : Initializer
		    where TUserHandler : UserHandler
		{
            _injectionBinder.ResolveSingletonCrossBinding<Initializer, TInitializer>();
            _injectionBinder.ResolveSingletonCrossBinding<UserHandler, TUserHandler>();
		}

		protected string syncSaveStr()
		{
			return SAVE_MAP_USED.Tag(LogTags.Config, MapTag, LogTags.SyncSave);
		}

		protected string asyncSaveStr()
		{
			return SAVE_MAP_USED.Tag(LogTags.Config, MapTag, LogTags.AsyncSave);
		}

		protected string MapStr()
		{
			return MAP_USED.Tag(LogTags.Config, MapTag);
		}
	}
}
