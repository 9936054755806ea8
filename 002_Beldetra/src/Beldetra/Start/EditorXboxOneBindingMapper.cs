/*
 * Wires the Xbox One setup for the editor: the editor initializer, user handler and achievement
 * manager, the real XboxOneRunner, and editor Xbox savers backed by an editor storage container.
 */
using Calratec;
using Calratec.Extensions;
using Calratec.Data;
using strange.extensions.injector.api;
using Beldetra.Options;
using Beldetra.Achievements;
using Beldetra.Achievements.Xbox;

namespace Beldetra.Start
{
	public class EditorXboxOneBindingMapper : BindingMapper
    {
        private readonly ICrossContextInjectionBinder _injectionBinder;
		
		public EditorXboxOneBindingMapper(ICrossContextInjectionBinder injectionBinder) : base(injectionBinder)
		{
			_injectionBinder = injectionBinder;
		}

		protected override string MapTag 
		{
			get { return string.Empty.Tag(LogTags.Editor, LogTags.Xbox); }
		}

		protected override void FireInitializerAndUserMap ()
		{
			this.MapInitializerAndUser<EditorXboxInitializer, EditorXboxUserHandler>();
		}

		protected override void MapSave ()
		{
			// Binds the storage container type to its editor version as a singleton before the
			// three savers are bound, so XBoxConnectedStorageContainer resolves to
			// EditorXBoxConnectedStorageContainer.
			_injectionBinder.ResolveSingletonCrossBinding<XBoxConnectedStorageContainer, EditorXBoxConnectedStorageContainer> ();

			this.mapSave<EditorXboxOneSaver<InputSave>, InputSave>();
			this.mapSave<EditorXboxOneSaver<FileSave>, FileSave>();
			this.mapSave<EditorXboxOneSaver<OptionsSave>, OptionsSave>();

		}

		protected override void FireAchievementsAndRunnerMap ()
		{
			this.MapAchievementsAndRunner<EditorAchievementManager, XboxOneRunner>();
		}
	}
}
