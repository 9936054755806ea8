/*
 * An input context at priority 2 with a single ACTIVE state, in which pressing A confirms
 * activation of the loaded scene. It enters that state as soon as the map is built.
 */
using Calratec;
using Calratec.InputManager;

public class InitInputContext : StateDrivenInputContext
{
	[Inject]
	public ISceneLoader SceneLoader { get; set; }

	public InitInputContext() : base()
	{
	}

	protected override void ConstructMap()
	{
		int state = 2;
		Priority = state;

		InputHandlingState WaitForLoad = new InputHandlingState(InitStates.ACTIVE);
		WaitForLoad.AddButtonAction((int)frameworkActions.A, new ButtonAction
		{
			OnDown = delegate ()
			{
				SceneLoader.ConfirmActivation();
			}
		});

		AddState(WaitForLoad);

		SetState(InitStates.ACTIVE);
	}
}
