/*
 * Sets up the input test scene. Bootstrap creates InputTestContext in Awake, which runs the base
 * Calratec mappings and then hands its binders to InputTestContextBody. The body binds the signal
 * groups and input wrappers as singletons and binds one pre-built instance of each input map. It
 * then injects an InputSetup with those maps and the context manager, and registers the maps
 * through it. Mediator bindings for the cube and pause menu views come last.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager;
using Beldetra.Refactored;
using Calratec.InputTest;
using Beldetra.InteractionWheel;
using strange.extensions.signal.impl;

namespace InputTest
{
	public class InputSignals {
		public Signal Pause = new Signal();
		public Signal<ITwoAxisControl> Move = new Signal<ITwoAxisControl>();
		public Signal Select = new Signal();
	}

	/// <summary>
	/// Each wrapper ties one GameInputAction to a button or two-axis input, and [Construct] marks
	/// the parameterless constructor for the injector.
	/// </summary>
	public class PauseInput : GameButtonInput {
		[Construct]
		public PauseInput() : base(GameInputAction.Pause) {}
	}

	public class SelectInput : GameButtonInput {
		[Construct]
		public SelectInput() : base(GameInputAction.Select) {}
	}

	public class MoveInput : GameTwoAxisInput {
		[Construct]
		public MoveInput() : base(GameInputAction.Move) {}
	}

	public class InventoryInput : GameButtonInput {
		[Construct]
		public InventoryInput() : base(GameInputAction.Inventory) {}
	}

	/// <summary>
	/// Cube and pause signals are separate singleton classes, so a dispatch on one group never
	/// reaches listeners of the other, even where member names match.
	/// </summary>
	public class CubeSignals {
		public Signal<ITwoAxisControl> Move = new Signal<ITwoAxisControl>();
		public Signal Select = new Signal();
	}

	public class PauseSignals {
		public Signal Pause = new Signal();
		public Signal<ITwoAxisControl> Move = new Signal<ITwoAxisControl>();
		public Signal Select = new Signal();
	}

	public class Bootstrap : strange.extensions.context.impl.ContextView {
		void Awake () {
			context = new InputTestContext(this);
		}
	}

	public class InputTestContext : CalratecContext
    {
		public InputTestContext (MonoBehaviour contextView) : base(contextView) {}

        protected override void mapBindings()
        {
            base.mapBindings();

			InputTestContextBody body = new InputTestContextBody();
			body.MapBindings(injectionBinder, commandBinder, mediationBinder);
		}
	}

	public class InputTestContextBody {
		public InputTestContextBody () {}

		public void MapBindings(
				strange.extensions.injector.api.ICrossContextInjectionBinder injectionBinder,
				strange.extensions.command.api.ICommandBinder commandBinder,
				strange.extensions.mediation.api.IMediationBinder mediationBinder) {

			var contextBody = new CalratecContextBody();
			// Base Calratec bindings must be mapped first; the input maps and InputSetup below
			// depend on what it registers, such as IContextManager.
			contextBody.MapBindings(injectionBinder, commandBinder, mediationBinder);

			var gameInputMap = contextBody.GetGameInputMap();

			// As singletons, every map and mediator injected with the same signal class shares one
			// instance and sees the same dispatches.
			injectionBinder.Bind<InputSignals>().ToSingleton();
			injectionBinder.Bind<CubeSignals>().ToSingleton();
			injectionBinder.Bind<PauseSignals>().ToSingleton();
			injectionBinder.Bind<Calratec.InteractionWheelSignals>().ToSingleton();
			injectionBinder.Bind<Calratec.InputTest.InventorySignals>().ToSingleton();
			injectionBinder.Bind<PlayerSignals>().ToSingleton();

			injectionBinder.Bind<PauseInput>().ToSingleton();
			injectionBinder.Bind<SelectInput>().ToSingleton();
			injectionBinder.Bind<MoveInput>().ToSingleton();
			injectionBinder.Bind<InventoryInput>().ToSingleton();

			// Each map is constructed here and bound as a single value, so InputSetup and any
			// other consumer receive this same object.
			injectionBinder.Bind<CubeMoveInputMap>().ToValue(new CubeMoveInputMap()).ToSingleton();
			injectionBinder.Bind<PauseMenuInputMap>().ToValue(new PauseMenuInputMap()).ToSingleton();
			injectionBinder.Bind<Calratec.InteractionWheelInputMap>().ToValue(new Calratec.InteractionWheelInputMap()).ToSingleton();
			injectionBinder.Bind<InventoryInputMap>().ToValue(new InventoryInputMap()).ToSingleton();
			injectionBinder.Bind<PlayerInputContext>().ToValue(new PlayerInputContext()).ToSingleton();

			var setup = new InputSetup();
			// Fills InputSetup's [Inject] properties from the bindings above. Every requested type
			// must already be bound here, so this step cannot move above them.
			injectionBinder.injector.Inject(setup);
			setup.Setup();

			// Each view of these types gets the paired mediator created and injected for it.
			mediationBinder.BindView<CubeMoveView>().To<CubeMoveMediator>();
			mediationBinder.BindView<PauseMenuView>().To<PauseMenuMediator>();
		}
	}

	public class InputSetup {
		public InputSetup () {}

		[Inject] public IContextManager contextManager { get; set; }

		[Inject] public CubeMoveInputMap cubeInputMap { get; set; }
		[Inject] public PauseMenuInputMap pauseInputMap { get; set; }
		/// <summary>
		/// Requested as the Beldetra type while the binding above is for the Calratec type, so the
		/// two names must resolve to the same binding.
		/// </summary>
		[Inject] public Beldetra.InteractionWheel.InteractionWheelInputMap TheInteractionWheelInputMap { get; set; }
		[Inject] public InventoryInputMap TheInventoryInputMap { get; set; }
		[Inject] public PlayerInputContext ThePlayerInputContext { get; set; }

		/// <summary>
		/// Adds the maps to the context manager in this order: pause, cube, interaction wheel,
		/// inventory, player.
		/// </summary>
		public void Setup () {
			contextManager.Add(pauseInputMap);
			contextManager.Add(cubeInputMap);
			contextManager.Add(TheInteractionWheelInputMap);
			contextManager.Add(TheInventoryInputMap);
			contextManager.Add(ThePlayerInputContext);
		}
	}
}
