/*
 * Dynamic integration test for rotating an item in the examine menu. It runs four rounds; each
 * zeroes the pivot, moves in one direction for half a second, and checks the angle sign on the
 * matching axis. Unlike the examination test, it starts its scenario from Start instead of
 * registering it, then calls Pass at the end.
 */
using System.Collections;
using Beldetra.Common;
using UnityEngine;

[IntegrationTest.DynamicTest(GlobalVars.INSIDE_IMPERIALISE_LEVEL)]
public class _ExamineItemMovement : _InsideImperialiseTestingComponent
{
	ExamineMenuSteps _examineMenuSteps;

	public void Awake()
	{
		_examineMenuSteps = new ExamineMenuSteps(this);
	}

	public void Start()
	{
		// Starts the scenario as a coroutine on this host.
		scenarioItemCanBeMovedInExamineMenu().ToCoroutine(this);
	}

	IEnumerator scenarioItemCanBeMovedInExamineMenu()
	{
		yield return _englishSteps.GivenIsOnUpperDeck().ToCoroutine(this);

		yield return _examineMenuSteps.GivenIsOnTheExamineMenu().ToCoroutine(this);
		yield return _examineMenuSteps.GivenExamineItemHasBeenAdded().ToCoroutine(this);

		// UP
		yield return _examineMenuSteps.GivenExaminePivotIsZeroedOut().ToCoroutine(this);
		// The pivot is zeroed just before this, so the sign check sees only this round's rotation;
		// the later rounds follow the same order.
		yield return _examineMenuSteps.WhenMovingUp().ToCoroutine(this);
		yield return _examineMenuSteps.ThenPivotRotatesUp().ToCoroutine(this);
		// DOWN
		yield return _examineMenuSteps.GivenExaminePivotIsZeroedOut().ToCoroutine(this);
		yield return _examineMenuSteps.WhenMovingDown().ToCoroutine(this);
		yield return _examineMenuSteps.ThenPivotRotatesDown().ToCoroutine(this);
		// LEFT
		yield return _examineMenuSteps.GivenExaminePivotIsZeroedOut().ToCoroutine(this);
		yield return _examineMenuSteps.WhenMovingLeft().ToCoroutine(this);
		yield return _examineMenuSteps.ThenPivotRotatesLeft().ToCoroutine(this);
		// RIGHT
		yield return _examineMenuSteps.GivenExaminePivotIsZeroedOut().ToCoroutine(this);
		yield return _examineMenuSteps.WhenMovingRight().ToCoroutine(this);
		yield return _examineMenuSteps.ThenPivotRotatesRight().ToCoroutine(this);
		
		// Reached only after all four rounds have yielded back.
		IntegrationTest.Pass();
	}
}
