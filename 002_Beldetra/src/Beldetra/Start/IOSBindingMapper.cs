/*
 * Wires the iOS setup: StandardInitializer with the Google Play Games user handler, synchronous
 * PlayerPrefs savers, and the iOS achievement manager paired with EditorRunner, which runs nothing
 * per frame.
 */
using Calratec;
using Calratec.Data;
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;

namespace Beldetra.Start
{
	public class IOSBindingMapper : BindingMapper
	{
	    private readonly ICrossContextInjectionBinder _injectionBinder;

		public IOSBindingMapper(ICrossContextInjectionBinder injectionBinder) : base(injectionBinder)
		{
			_injectionBinder = injectionBinder;
		}

		protected override string MapTag
		{
			// Log lines from this mapping carry the Xbox tag.
			get { return LogTags.Xbox; }
		}

		protected override void FireInitializerAndUserMap ()
		{
			this.MapInitializerAndUser<StandardInitializer, IOSUserHandler>();
		}

		protected override void MapSave ()
		{
			MapSyncPlayerPrefsSaver ();

		}

        protected override void FireAchievementsAndRunnerMap()
        {
            this.MapAchievementsAndRunner<IOSAchievementManager, EditorRunner>();
        }
    }
}
