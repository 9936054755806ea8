/*
 * Pointer and button input at priority 2 with a single ACTIVE state. Either pressing A or a
 * pointer click confirms activation of the loaded scene, and the context enters that state as soon
 * as the map is built.
 */
using Calratec;
using Calratec.InputManager;

public class PointerInitInputContext : StateDrivenPointerInputContext<PointerEventArgs>
{
	[Inject]
	public ISceneLoader SceneLoader { get; set; }


	public PointerInitInputContext() : base()
	{
	}

	protected override void ConstructMap()
	{
		int state = 2;
		// Both DefaultPriority and Priority are set to the same value, so any later return to the
		// default keeps priority 2.
		DefaultPriority = state;
		Priority = state;

		PointerInputHandlingState<PointerEventArgs> Active = new PointerInputHandlingState<PointerEventArgs>(InitStates.ACTIVE);
		Active.AddButtonAction((int)frameworkActions.A, new ButtonAction
		{
			OnDown = delegate ()
			{
				SceneLoader.ConfirmActivation();
			}
		});

		Active.AddPointerAction(new PointerAction<PointerEventArgs>
		{
			OnClick = delegate (PointerEventArgs args)
			{
				SceneLoader.ConfirmActivation();
			}
		});

		AddState(Active);

		SetState(InitStates.ACTIVE);
	}
}
