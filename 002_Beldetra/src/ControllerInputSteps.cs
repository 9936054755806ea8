/*
 * Hands a scripted input string to the fake input handler, then yields one frame so the input can
 * take effect before the next step.
 */
using System.Collections;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;

public class ControllerInputSteps
{
	private readonly FakeInputerHandler _fakeInputer;

	public ControllerInputSteps(FakeInputerHandler fakeInputer)
	{
		_fakeInputer = fakeInputer;
	}

	public IEnumerator WhenInputsAre(string inputString)
	{
		_fakeInputer.InputsAre(inputString);

		yield return null;
	}
}
