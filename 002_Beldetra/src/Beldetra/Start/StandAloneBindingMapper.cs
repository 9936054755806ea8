/*
 * Wires the standalone setup from editor types: EditorInitialzer and EditorUserHandler,
 * synchronous PlayerPrefs savers, and EditorAchievementManager with EditorRunner.
 */
using Calratec;
using Calratec.Data;
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;

namespace Beldetra.Start
{
	public class StandAloneBindingMapper : BindingMapper
	{

		/// <summary>
		/// Keeps no binder of its own; every binding goes through the base class helpers.
		/// </summary>
		public StandAloneBindingMapper (ICrossContextInjectionBinder injectionBinder) : base(injectionBinder)
		{
		}
		protected override string MapTag
		{
			get { return LogTags.Standalone; }
		}

		protected override void FireInitializerAndUserMap ()
		{
			this.MapInitializerAndUser<EditorInitialzer, EditorUserHandler>();
		}

		protected override void MapSave ()
		{
			MapSyncPlayerPrefsSaver ();

		}

		protected override void FireAchievementsAndRunnerMap ()
		{
			this.MapAchievementsAndRunner<EditorAchievementManager, EditorRunner>();
		}
	}
}
