/*
 * A priority-2 input context with two states. In state 1 (waiting) nothing is handled. In state 3
 * (load started) pressing A confirms scene activation. Update keeps the active state matched to
 * whether SceneLoader reports a load in progress.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager;

public class ContinueInputContext : StateDrivenInputContext
{
	[Inject]
	public ISceneLoader SceneLoader {get;set;}

	protected override void ConstructMap()
	{
		var priority = 2;
		// same as wwise's node handling event
		Priority = priority;
		DefaultPriority = priority;

		// 1 and 3 are the state ids that SetState and ActiveState.State compare against below.
		InputHandlingState loadWaitingState = new InputHandlingState (1);
		InputHandlingState loadStartedState = new InputHandlingState (3);

		loadStartedState.AddButtonAction (
			(int)XboxButtons.XboxButtonDown.A,
			new ButtonAction()
			{
				OnDown = ()=>{
					SceneLoader.ConfirmActivation();
				}
			});

		AddState (loadWaitingState);
		AddState (loadStartedState);

		SetState (1, false);
	}

	public void ConfirmActivation()
	{
		SetState (3, false);
	}

	public override void Update()
	{
		// The base update runs before the check, so a state switch takes effect from the next
		// frame's input handling.
		base.Update ();

		// state checkin
		if (SceneLoader.LoadInProgress ())
		{
			// check load not confirmed already
			if (ActiveState.State != 3)
			{
				ConfirmActivation ();
			}
		}
		else
		{
			// check for reset
			if (ActiveState.State == 3)
			{
				SetState (1, false);
			}
		}
	}
}
