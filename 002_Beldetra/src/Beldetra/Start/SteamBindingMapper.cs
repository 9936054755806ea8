/*
 * Wires the Steam setup: SteamInitializer, which waits on SteamManager, SteamUserHandler, the
 * asynchronous Steam savers for all three save types, and SteamAchievementManager with
 * SteamRunner, which runs Steam callbacks.
 */
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;

namespace Beldetra.Start
{
	public class SteamBindingMapper : BindingMapper
	{
		/// <summary>
		/// Like the standalone mapper, it keeps no binder field and relies on the base class
		/// helpers.
		/// </summary>
		public SteamBindingMapper (ICrossContextInjectionBinder injectionBinder) : base(injectionBinder)
		{
		}

		protected override string MapTag
		{
			get { return LogTags.Steam; }
		}

		protected override void FireInitializerAndUserMap ()
		{
			this.MapInitializerAndUser<SteamInitializer, SteamUserHandler>();
		}

		protected override void MapSave ()
		{
			mapSteamAsync();
		}

		protected override void FireAchievementsAndRunnerMap ()
		{
			this.MapAchievementsAndRunner<SteamAchievementManager, SteamRunner>();
		}

		private void mapSteamAsync()
		{
			this.mapSave<SteamAsyncSaver<InputSave>, InputSave>();
			this.mapSave<SteamAsyncSaver<FileSave>, FileSave>();
			this.mapSave<SteamAsyncSaver<OptionsSave>, OptionsSave>();
		}

		private void mapSteamSync()
		{
			this.mapSave<SteamSyncSaver<InputSave>, InputSave>();
			this.mapSave<SteamSyncSaver<FileSave>, FileSave>();
			this.mapSave<SteamSyncSaver<OptionsSave>, OptionsSave>();
		}
	}
}
