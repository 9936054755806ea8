/*
 * Wires the PS4 setup for use in the editor: the editor PS4 initializer and user handler, the
 * editor achievement manager, and the editor PS4 runner that updates connected storage.
 */
using Calratec;
using Calratec.Extensions;
using Calratec.Data;
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;

namespace Beldetra.Start
{
	public class EditorPs4BindingMapper : BindingMapper
    {
        private readonly ICrossContextInjectionBinder _injectionBinder;
		
		public EditorPs4BindingMapper(ICrossContextInjectionBinder injectionBinder) : base(injectionBinder)
		{
			_injectionBinder = injectionBinder;
		}

		protected override string MapTag 
		{
			// Tags an empty string with the Editor and PS4 tags to build this mapping's log label.
			get { return string.Empty.Tag(LogTags.Editor, LogTags.PS4); }
		}

		protected override void FireInitializerAndUserMap ()
		{
			this.MapInitializerAndUser<EditorPs4Initializer, EditorPS4UserHandler>();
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
			this.MapAchievementsAndRunner<EditorAchievementManager, EditorPS4Runner>();
		}
	}
}
