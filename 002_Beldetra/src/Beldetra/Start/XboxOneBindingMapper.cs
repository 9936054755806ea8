/*
 * Wires the Xbox One setup: XboxInitializer and XboxUserHandler, Xbox savers for all three save
 * types, and XboxAchievements with XboxOneRunner.
 */
using Calratec;
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;
using Beldetra.Achievements.Xbox;

namespace Beldetra.Start
{
	public class XboxOneBindingMapper : BindingMapper
    {
        private readonly ICrossContextInjectionBinder _injectionBinder;
		
		public XboxOneBindingMapper(ICrossContextInjectionBinder injectionBinder) : base(injectionBinder)
		{
			_injectionBinder = injectionBinder;
		}

		protected override string MapTag 
		{
			get { return LogTags.Xbox; }
		}

		protected override void FireInitializerAndUserMap ()
		{
			this.MapInitializerAndUser<XboxInitializer, XboxUserHandler>();
		}

		protected override void MapSave ()
		{
			// The storage container is bound to itself as a singleton before the savers, where the
			// editor mapper binds it to an editor subclass.
			_injectionBinder.ResolveSingletonCrossBinding<XBoxConnectedStorageContainer> ();

			this.mapSave<XboxOneSaver<InputSave>, InputSave>();
			this.mapSave<XboxOneSaver<FileSave>, FileSave>();
			this.mapSave<XboxOneSaver<OptionsSave>, OptionsSave>();

		}

		protected override void FireAchievementsAndRunnerMap ()
		{
			this.MapAchievementsAndRunner<XboxAchievements, XboxOneRunner>();
		}
	}
}
