/*
 * Wires the PS4 setup: Ps4Initializer and PS4UserHandler, then MapSave, then Ps4AchievementManager
 * with PS4Runner, which updates connected storage on each background update.
 */
using Calratec;
using Calratec.Data;
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;

namespace Beldetra.Start
{
	public class Ps4BindingMapper : BindingMapper
    {
        private readonly ICrossContextInjectionBinder _injectionBinder;
		
		public Ps4BindingMapper(ICrossContextInjectionBinder injectionBinder) : base(injectionBinder)
		{
			_injectionBinder = injectionBinder;
		}

		protected override string MapTag 
		{
			// Log lines carry only the PS4 tag, while the editor variant adds the Editor tag.
			get { return LogTags.PS4; }
		}

		protected override void FireInitializerAndUserMap ()
		{
			this.MapInitializerAndUser<Ps4Initializer, PS4UserHandler>();
		}

		protected override void MapSave ()
		{
			syncSave ();
		}

		private void asyncSave()
		{
		}

		private void syncSave()
		{
		}

		protected override void FireAchievementsAndRunnerMap ()
		{
			this.MapAchievementsAndRunner<Ps4AchievementManager, PS4Runner>();
		}
	}
}
