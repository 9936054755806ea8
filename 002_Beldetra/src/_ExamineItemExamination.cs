/*
 * Dynamic integration test in the inside level that checks an examine point fires its action.
 * After the upper-deck step it enters the examine menu and checks the item is parented to the
 * pivot. It then turns the point toward the camera, examines the item and asserts the callback
 * ran. The scenario is registered from OnStart through AddScenerio.
 */
using System.Collections;
using Beldetra.Common;
using UnityEngine;

[IntegrationTest.DynamicTest(GlobalVars.INSIDE_IMPERIALISE_LEVEL)]
public class _ExamineItemExamination : _InsideImperialiseTestingComponent
{
	ExamineMenuSteps _examineMenuSteps;

	public void Awake()
	{
		// Created in Awake so it exists before the scenario is registered and run.
		_examineMenuSteps = new ExamineMenuSteps(this);
	}

	public override void OnStart()
	{
		base.OnStart();

		AddScenerio(scenarioItemWithExaminePointCanBeExamined());
	}

	IEnumerator scenarioItemWithExaminePointCanBeExamined()
	{
		yield return _englishSteps.GivenIsOnUpperDeck().ToCoroutine(this);

		yield return _examineMenuSteps.GivenIsOnTheExamineMenu().ToCoroutine(this);
		yield return _examineMenuSteps.GivenExamineItemHasBeenAdded().ToCoroutine(this);
		yield return _examineMenuSteps.GivenExamineItemPointIsVisibleByCamera().ToCoroutine(this);
		yield return _examineMenuSteps.WhenItemIsExamined().ToCoroutine(this);
		yield return _examineMenuSteps.ThenExaminationActionShouldHaveFired().ToCoroutine(this);
	}
}
