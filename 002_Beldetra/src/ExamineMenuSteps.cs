/*
 * Given/When/Then coroutines for the examine menu. On each call they locate the menu, pivot,
 * camera and current examine point again, drive rotation through MoveItem, and fail the running
 * integration test when state is wrong. Each movement step feeds a fixed unit direction for half a
 * second of frames. The matching Then step checks the sign on one axis of the pivot's angles,
 * while the other two axes must be near zero, so the pivot should be zeroed before each movement.
 * The examination steps share testString, so WhenItemIsExamined must run before
 * ThenExaminationActionShouldHaveFired.
 */
using System.Collections;
using Calratec;
using Calratec.Extensions;
using Calratec.UnityExtensions;
using Beldetra.Common;
using UnityEngine;

public class ExamineMenuSteps
{
	/// <summary>
	/// Used as a duration: each movement step runs for this many seconds of frame time.
	/// </summary>
	private const float MOVEMENT_SPEED_IN_SECONDS = 0.5f;
	private readonly MonoBehaviour _host;
	/// <summary>
	/// Set to Success by the examination callback and read by the final Then step.
	/// </summary>
	string testString = string.Empty;

	public ExamineMenuSteps(MonoBehaviour host)
	{
		_host = host;
	}

	public IEnumerator GivenExamineItemHasBeenAdded()
	{
		var examineItem = _host.FindFirstInstanceWithAssert<ItemActivePivotId>();
		// Fails unless the item's direct parent is the pivot; an item nested deeper under the
		// pivot also fails.
		if(examineItem.transform.parent != getExamineMenuPivot().transform)
		{
			IntegrationTest.Fail("Examine Item is not parented to Examine Pivot");
		}
		yield return null;
	}

	ItemExaminePointId getCurrentExamineItemPoint()
	{
		// Returns the first examine point among the menu's children, or null if there is none.
		return getExamineMenu().GetComponentInChildren<ItemExaminePointId>();
	}

	public IEnumerator GivenExaminePivotIsZeroedOut()
	{
		getExamineMenu().PivotToZero();
		yield return null;
	}

	public IEnumerator GivenIsOnTheExamineMenu()
	{
		// Only locates the menu; nothing is asserted.
		var examineMenu = getExamineMenu();
		yield return null;
	}

	ExamineMenuMono getExamineMenu()
	{
		return Finder.FindMe<ExamineMenuMono>();
	}

	ExamineMenuPivotId getExamineMenuPivot()
	{
		return _host.FindFirstInstanceWithAssert<ExamineMenuPivotId>();
	}

	Camera getExamineMenuCamera()
	{
		return getExamineMenu().GetComponentInChildren<Camera>();
	}

	Vector3 getPivotAngle()
	{
		// The Then steps compare each component of this vector against zero.
		return getExamineMenuPivot().transform.localRotation.ToEularAngle().ToDirectionalAngles();
	}

	public IEnumerator WhenMovingLeft()
	{
		// Time advances by each frame's delta, so the number of MoveItem calls depends on frame
		// rate; at 60 fps that is about 30 calls.
		for (float time = 0f; time < MOVEMENT_SPEED_IN_SECONDS; time += Time.deltaTime)
		{
			// Positive x is used for left; ThenPivotRotatesLeft then expects y to be non-negative.
			getExamineMenu().MoveItem(new Vector2(1f, 0), Time.deltaTime);
			yield return null;
		}
	}

	public IEnumerator WhenMovingRight()
	{
		for (float time = 0f; time < MOVEMENT_SPEED_IN_SECONDS; time += Time.deltaTime)
		{
			getExamineMenu().MoveItem(new Vector2(-1f, 0), Time.deltaTime);
			yield return null;
		}
	}

	public IEnumerator WhenMovingUp()
	{
		for (float time = 0f; time < MOVEMENT_SPEED_IN_SECONDS; time += Time.deltaTime)
		{
			getExamineMenu().MoveItem(new Vector2(0, 1f), Time.deltaTime);
			yield return null;
		}
	}

	public IEnumerator WhenMovingDown()
	{
		for (float time = 0f; time < MOVEMENT_SPEED_IN_SECONDS; time += Time.deltaTime)
		{
			getExamineMenu().MoveItem(new Vector2(0, -1f), Time.deltaTime);
			yield return null;
		}
	}

	public IEnumerator ThenPivotRotatesLeft()
	{
		// Passes only when x and z are within 0.0001 of zero and y is not negative; a y of exactly
		// 0 also passes.
		var xCondition = !getPivotAngle().x.ComparedTo(0,0.0001f);
		var yCondition = getPivotAngle().y < 0;
		var zCondition = !getPivotAngle().z.ComparedTo(0,0.0001f);

		if(xCondition || yCondition || zCondition)
		{
			IntegrationTest.Fail("Didn't rotate left correctly");
		}
		yield return null;
	}

	public IEnumerator ThenPivotRotatesRight()
	{
		var xCondition = !getPivotAngle().x.ComparedTo(0,0.0001f);
		// Mirror of the left check: fails on a positive y.
		var yCondition = getPivotAngle().y > 0;
		var zCondition = !getPivotAngle().z.ComparedTo(0,0.0001f);

		if(xCondition || yCondition || zCondition)
		{
			IntegrationTest.Fail("Didn't rotate right correctly");
		}
		yield return null;
	}

	public IEnumerator ThenPivotRotatesUp()
	{
		// Up expects x to be non-negative and y and z to be near zero; down below expects x to be
		// non-positive.
		var xCondition = getPivotAngle().x < 0;
		var yCondition = !getPivotAngle().y.ComparedTo(0,0.0001f);
		var zCondition = !getPivotAngle().z.ComparedTo(0,0.0001f);

		if(xCondition || yCondition || zCondition)
		{
			IntegrationTest.Fail("Didn't rotate up correctly");
		}
		yield return null;
	}

	public IEnumerator ThenPivotRotatesDown()
	{
		var xCondition = getPivotAngle().x > 0;
		var yCondition = !getPivotAngle().y.ComparedTo(0,0.0001f);
		var zCondition = !getPivotAngle().z.ComparedTo(0,0.0001f);

		if(xCondition || yCondition || zCondition)
		{
			IntegrationTest.Fail("Didn't rotate down correctly");
		}
		yield return null;
	}

	// EXAMINATION

	public IEnumerator GivenExamineItemPointIsVisibleByCamera()
	{
		// Points from the camera's viewing direction back toward the camera.
		Vector3 cameraBackward = getExamineMenuCamera().transform.forward * -1f;
		Vector3 examinePointDirection = (getCurrentExamineItemPoint().transform.position - getExamineMenuPivot().transform.position).normalized;

		// Assigns the world rotation that turns the point's current direction from the pivot into
		// the camera-facing direction.
		getExamineMenuPivot().transform.rotation = Quaternion.FromToRotation(examinePointDirection, cameraBackward);
		yield return null;
	}

	public IEnumerator WhenItemIsExamined()
	{
		testString = string.Empty;
		// Overwrites the point's action with one that records success, so firing can be detected
		// from testString.
		getCurrentExamineItemPoint().TheExaminePoint.ExaminationAction = () => { testString = "Success"; };
		// The Then step reads testString after this step's single yield.
		getExamineMenu().ExamineItem();

		yield return null;
	}

	public IEnumerator ThenExaminationActionShouldHaveFired()
	{
		// Fails unless the callback has run since WhenItemIsExamined reset the string.
		if(testString != "Success")
		{
			IntegrationTest.Fail("Examination Action Did Not Produce Desired Result");
		}
		yield return null;
	}
}
