/*
 * Pointer and button input for a prompt to continue, at priority 2. Each frame, Update syncs the
 * state with the scene loader. While a load is in progress the ACTIVE state lets A or a pointer
 * click confirm scene activation. Otherwise the context sits in INACTIVE, which has no actions.
 */
using Calratec;
using Calratec.InputManager;

public class ContinuePointerInputContext : StateDrivenPointerInputContext<PointerEventArgs>
{
	[Inject]
	public ISceneLoader SceneLoader { get; set; }

	public ContinuePointerInputContext() : base()
	{
	}

	protected override void ConstructMap()
	{
		int state = 2;
		Priority = state;
		DefaultPriority = state;

		PointerInputHandlingState<PointerEventArgs> inactive = new PointerInputHandlingState<PointerEventArgs>(ContinueStates.INACTIVE);
		PointerInputHandlingState<PointerEventArgs> waitForLoad = new PointerInputHandlingState<PointerEventArgs>(ContinueStates.ACTIVE);
		// The button and the click both call the same loader method, so either one confirms
		// activation.
		waitForLoad.AddButtonAction((int)frameworkActions.A, new ButtonAction
		{
			OnDown = () =>
			{
				SceneLoader.ConfirmActivation();
			}
		});

		waitForLoad.AddPointerAction(new PointerAction<PointerEventArgs>
		{
			OnClick = delegate (PointerEventArgs args)
			{
				SceneLoader.ConfirmActivation();
			}
		});

		AddState(inactive);
		AddState(waitForLoad);

		SetState(ContinueStates.INACTIVE);
	}

	public void ConfirmActivation()
	{
		SetState(ContinueStates.ACTIVE);
	}

	public override void Update()
	{
		base.Update();
		// Both branches compare with the current state first, so SetState is called only when the
		// load status actually changes.
		if (SceneLoader.LoadInProgress())
		{
			if(ActiveState.State != ContinueStates.ACTIVE)
			{
				ConfirmActivation();
			}
		}
		else
		{
			if(ActiveState.State == ContinueStates.ACTIVE)
			{
				SetState(ContinueStates.INACTIVE);
			}
		}
	}
}
