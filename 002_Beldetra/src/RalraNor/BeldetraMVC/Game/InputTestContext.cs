/*
 * Game context wiring for jump and move input. JumpInput dispatches Jump when the Select action is
 * pressed, and the command binder maps Jump to a pooled TestCommand that logs. MoveInput
 * dispatches Move on each OnStay of the Move action, and PlayerMediator listens on that Move.
 * GameBootstrap creates the context in Awake.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager;

namespace RalraNor.BeldetraMVC.Game
{
	public class Jump : strange.extensions.signal.impl.Signal {}
	public class JumpInput : GameButtonInput {
		public Jump jumpSignal;
		
		[Construct]
		public JumpInput (Jump jumpSignal) : base(GameInputAction.Select) {
			this.jumpSignal = jumpSignal;
		}
		
		public override void OnDown () {
			jumpSignal.Dispatch();
		}
	}

	public class Move : strange.extensions.signal.impl.Signal<Calratec.InputManager.ITwoAxisControl> {}
	public class MoveInput : GameTwoAxisInput {
		public Move moveSignal;
		
		[Construct]
		public MoveInput (Move moveSignal) : base(GameInputAction.Move) {
			this.moveSignal = moveSignal;
		}
		
		public override void OnStay (Calratec.InputManager.ITwoAxisControl value) {
			moveSignal.Dispatch(value);
		}
	}
	
	public class GameBootstrap : strange.extensions.context.impl.ContextView {
		void Awake () {
			context = new GameContext(this);
		}
	}

	public class GameContext : CalratecContext
	{
		public GameContext (MonoBehaviour contextView) : base(contextView) {}

		protected override void mapBindings()
		{
			base.mapBindings();

			// The same Jump instance is bound as a value and passed to JumpInput, so dispatches
			// from the input reach whatever is injected with Jump. Move below follows the same
			// pattern.
			var jump = new Jump();
			injectionBinder.Bind<Jump>().ToValue(jump);
			injectionBinder.Bind<JumpInput>().ToValue(new JumpInput(jump));

			var move = new Move();
			injectionBinder.Bind<Move>().ToValue(move);
			injectionBinder.Bind<MoveInput>().ToValue(new MoveInput(move));

			commandBinder.Bind<Jump>().To<TestCommand>().Pooled();

			mediationBinder.BindView<PlayerView>().To<PlayerMediator>();
		}
	}
	
	public class TestCommand : strange.extensions.command.impl.Command {
		public override void Execute () {
			Debug.Log("Button Pressed");
		}
	}
}
