/*
 * Drives and checks the interaction wheel in integration tests. An action is chosen by
 * SelectInteractionAction, which writes input scripts to the host's FakeInputer. For about one
 * second of frames it presses and holds Select while moving in the given direction, then releases
 * Select and clears the inputs. Checks look up the wheel through the host each time, then poll its
 * current item or wait for its animator states.
 */
using System.Collections;
using AssertionExtensions;
using Calratec.Common;
using Calratec.UnityExtensions;
using Beldetra.InteractiveItem;
using UnityEngine;

public class InteractionWheelSteps
{
	private readonly _TestingComponent _host;

	public InteractionWheelSteps(_TestingComponent host)
	{
		this._host = host;
	}

	private Beldetra.InteractionWheel.InteractionWheelId getInteractionWheel()
	{
		return this._host.FindFirstInstanceWithAssert<Beldetra.InteractionWheel.InteractionWheelId>();
	}

	/// <summary>
	/// Polls for up to about 5 s of frame time and passes on the first frame where the wheel's
	/// current item equals the given one under ==.
	/// </summary>
	public IEnumerator ThenWheelHasItem(IBeldetraItem item)
	{
		for (var i = 0f; i < 5; i += Time.deltaTime)
		{
			if (this.getInteractionWheel().TheInteractionWheel.NowItemMono == item)
				yield break;
			yield return null;
		}
		IntegrationTest.Fail("Item Interaction Wheel Doesn't Equal Expected");
	}

	public IEnumerator WhenPlayerInteractsWithCurrentItem()
	{
		// The three When steps differ only in the move coordinates they pass to
		// SelectInteractionAction.
		yield return this.SelectInteractionAction("(0,1)").ToCoroutine(this._host);
	}
	
	public IEnumerator WhenPlayerLooksAtCurrentItem()
	{
		yield return this.SelectInteractionAction("(-1,0)").ToCoroutine(this._host);
	}

	public IEnumerator WhenPlayerUsesCurrentItem()
	{
		yield return this.SelectInteractionAction("(0,-1)").ToCoroutine(this._host);
	}

	private IEnumerator SelectInteractionAction(string movementCoords)
	{
		for (var i = 0f; i < 1; i += Time.deltaTime)
		{
			this._host.FakeInputer.InputsAre("press > Select & hold > Select & " + movementCoords + " > Move");
			yield return new WaitForEndOfFrame();
		}
		// Select is released one frame before the empty script clears every fake input, so no
		// input carries over into later steps.
		this._host.FakeInputer.InputsAre("remove > Select");
		yield return new WaitForEndOfFrame();
		this._host.FakeInputer.InputsAre(string.Empty);
	}
	public AnimatorReader GetAnimatorReader()
	{
		return new AnimatorReader(this.getInteractionWheel().TheAnimator);
	}

	/// <summary>
	/// Both waits use the same limit, so with the default of 3 the whole check can take up to 6 s.
	/// </summary>
	public IEnumerator ThenWheelShouldBeClosed(float seconds = 3)
	{
		yield return this.GetAnimatorReader().AssertStateExit(new InteractionWheelsAnimatorSignals().BaseLayer_ButtonOut, seconds).ToCoroutine(this._host);
		yield return this.GetAnimatorReader().AssertStateEntered(new InteractionWheelsAnimatorSignals().BaseLayer_IdleNoselect, seconds).ToCoroutine(this._host);
	}

	public IEnumerator ThenWheelShouldShowButton()
	{
		yield return this.GetAnimatorReader().AssertStateEntered(new InteractionWheelsAnimatorSignals().BaseLayer_ButtonIdle, 3).ToCoroutine(this._host);
	}
}
