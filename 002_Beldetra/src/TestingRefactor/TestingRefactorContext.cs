/*
 * Extends CalratecContext. mapBindings first runs the base bindings, then adds singleton signals,
 * model interfaces, named values, signal-to-command bindings and view-to-mediator pairs for
 * dialogue, story, cinema, the skip and examine menus, and Unity variables. Classes such as
 * StartIntroDialogue and SendStoryStates receive their injected signals from these bindings.
 */
using UnityEngine;
using Calratec;
using Assets.Beldetra.IoC;
using Beldetra.Graphics;
using Calratec.Dialog;
using Beldetra.Story;
using Beldetra.Story.Model.Impl;
using Beldetra.Story.Model;
using NodeCanvas.DependencyGraph;
using Beldetra.Story._View;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema.Model;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Commands;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;
using Assets.Beldetra.IoC.UI.SkipAndCancelMenu.Commands;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;

namespace TestingRefactor
{
	/// <summary>
	/// Context mapping dialogue, story, cinema, skip-menu and UI bindings on top of
	/// CalratecContext.
	/// </summary>
	public class TestingRefactorContext : CalratecContext
	{
		// Choose a quality

		// Only 2 states for silky. Shadows off and Shadows On
		private static int Fastest = 1;

		// Shadows on low, shadows off high
		private static int Fast = 2;

		// Shadows low, shadows high
		private static int Simple = 3;

		// Shadows med, shadows off ultra
		private static int Good = 4;

		// Shadows med, shadows low ultra
		private static int Beautiful = 5;

		// Shadows high
		private static int Fantastic = 6;
	
		/// <summary>
		/// Passes the MonoBehaviour through to the base context, which roots it.
		/// </summary>
		public TestingRefactorContext(MonoBehaviour contextView) : base(contextView)
		{
		}
		
		protected override void mapBindings()
		{
			// Base mappings go first, and the bindings below add to them.
			base.mapBindings();

			// ToSingleton means every injection of the type within this context receives one
			// shared instance.
			injectionBinder.Bind<InputSignals>().ToSingleton();
			injectionBinder.Bind<DialogInputSignals>().ToSingleton();

			injectionBinder.Bind<UserQualitySettings>().ToSingleton();

			// A named value binding: 5.0 is injected only where an Inject attribute asks for
			// DialogueTypes.ReminderDelayTime.
			injectionBinder.Bind<ReminderDelayTime>().ToValue(new ReminderDelayTime(5.0f)).ToName(DialogueTypes.ReminderDelayTime);
			
			// Dialog
			injectionBinder.Bind<DialogSignals>().ToSingleton();
			// Consumers ask for IDialogueModel and get the one DialogueModelImpl.
			injectionBinder.Bind<IDialogueModel>().To<DialogueModelImpl>().ToSingleton();

			// When a view of the left type registers, an instance of the paired mediator is
			// attached to it.
			mediationBinder.BindView<LipSyncView>().To<LipSyncMediator>();
			mediationBinder.BindView<DialogueAnimationView>().To<DialogueAnimationMediator>();
			mediationBinder.BindView<TextRenderView>().To<TextRenderMediator>();
			mediationBinder.BindView<DefaultDialogues>().To<DefaultDialogueMediator>();

			// Story Manager
			injectionBinder.Bind<SetActiveStates>().ToSingleton();
			// ProgressStorySignal is the signal SendStoryStates dispatches; SetActiveStates is the
			// one DependencyGraphMediator dispatches.
			injectionBinder.Bind<ProgressStorySignal>().ToSingleton();
			injectionBinder.Bind<IStoryManager>().To<StoryManagerImpl>().ToSingleton();
			mediationBinder.BindView<DependencyGraphOwner>().To<DependencyGraphMediator>();
						
			// Cinema
			injectionBinder.Bind<TagName>().ToValue(new TagName("CineCol")).ToName(CinemaTypes.TagName);
			
			injectionBinder.Bind<EnterCameraZone>().ToSingleton();
			injectionBinder.Bind<ExitCameraZone>().ToSingleton();
			injectionBinder.Bind<SetActiveCamera>().ToSingleton();

			injectionBinder.Bind<RegisterCinema>().ToSingleton();
			injectionBinder.Bind<SetLookAtTransform>().ToSingleton();
			// StartIntroDialogue injects these two; the command bindings below make each dispatch
			// run a command.
			injectionBinder.Bind<UseCutsceneCamera>().ToSingleton();
			injectionBinder.Bind<UseCinemaCamera>().ToSingleton();

			injectionBinder.Bind<EnablePostEffects>().ToSingleton();
			injectionBinder.Bind<DisablePostEffects>().ToSingleton();

			injectionBinder.Bind<AddCameraShake>().ToSingleton();

			injectionBinder.Bind<FadeToBlack>().ToSingleton();
			injectionBinder.Bind<FadeFromBlack>().ToSingleton();

			injectionBinder.Bind<EnableCameraNavigation>().ToSingleton();
			injectionBinder.Bind<DisableCameraNavigation>().ToSingleton();


			injectionBinder.Bind<ICinemaModel>().To<CinemaModelImpl>().ToSingleton();


			// With a command binding, dispatching the signal runs the bound command. Pooled reuses
			// command instances rather than creating one per dispatch.
			commandBinder.Bind<RegisterCinema>().To<RegisterCinemaZone>().Pooled();
			commandBinder.Bind<EnterCameraZone>().To<EnterCinemaZone>().Pooled();
			
			commandBinder.Bind<ExitCameraZone>().To<ExitCinemaZone>().Pooled();
			commandBinder.Bind<UseCutsceneCamera>().To<UseCinematicCameraCommand>().Pooled();
			commandBinder.Bind<UseCinemaCamera>().To<UseCinemaCommand>().Pooled();

			
			mediationBinder.BindView<CinemaView>().To<CinemaMediator>();
			mediationBinder.BindView<CinemaCharacterView>().To<CinemaCharacterMediator>();
			mediationBinder.BindView<CinemaCameraView>().To<CinemaCameraMediator>();
			mediationBinder.BindView<ZoneView>().To<ZoneMediator>();
			mediationBinder.BindView<CameraLookAtTarget>().To<CameraLookAtMediator>();
			mediationBinder.BindView<NavigationCollider>().To<NavigationColliderMediator>();
			
			// Skip and cancel menu
			injectionBinder.Bind<ShowSkipAndCancelMenu>().ToSingleton();
			injectionBinder.Bind<UpdateSkipAndCancelMenu>().ToSingleton();

			injectionBinder.Bind<ShowExamineMenu>().ToSingleton();
			injectionBinder.Bind<HideExamineMenu>().ToSingleton();

			injectionBinder.Bind<ShowExitMenu>().ToSingleton();
			injectionBinder.Bind<HideExitMenu>().ToSingleton();

			// Consumers asking for IUIModel share a single UIModelImpl.
			injectionBinder.Bind<IUIModel>().To<UIModelImpl>().ToSingleton();
			
			// Each dispatch of UpdateSkipAndCancelMenu runs UIUpdateCommand.
			commandBinder.Bind<UpdateSkipAndCancelMenu>().To<UIUpdateCommand>().Pooled();

			mediationBinder.BindView<SkipAndCancelMenuView>().To<SkipAndCancelMenuMediator>();
			mediationBinder.BindView<ExamineMenuView>().To<ExamineMenuMediator>();

			// Unity Variables
			injectionBinder.Bind<UnityVars>().ToSingleton();

			// InteractMapView instances get an InteractMapMediator when they register.
			mediationBinder.BindView<InteractMapView>().To<InteractMapMediator>();
		}
	}
}
