/*
 * Drives and checks the player character in integration tests. Given steps place, rotate or lock
 * the player. When steps feed joypad input frame by frame. Then steps wait for animator states or
 * read speed and position, and fail through IntegrationTest.Fail. Most checks build a fresh
 * AnimatorReader on the animator found through the host and a fresh EnglishAnimatorSignals. Each
 * timed assertion is handed to the host as a coroutine, so the step resumes only after it. Many
 * Then steps wait first for an action state and then for Movement_Walking, so the order of
 * assertions matters.
 */
using System;
using System.Collections;
using AssertionExtensions;
using Calratec;
using Calratec.Extensions;
using Calratec.UnityExtensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using UnityEngine;
using UnityWrappers;
using AnimatorReader = Calratec.Common.AnimatorReader;
using Finder = Beldetra.Common.Finder;
using Math = System.Math;
using Object = UnityEngine.Object;

public class EnglishSteps
{
	/// <summary>
	/// Host that runs nested coroutines and is searched for scene objects such as the animator.
	/// </summary>
	private readonly _TestingComponent _host;

	public EnglishSteps(_TestingComponent host)
	{
		this._host = host;
	}

	private AnimatorReader getAnimatorReader()
	{
		return new AnimatorReader(this.getAnimator());
	}

	/// <summary>
	/// The animator is looked up through the host on every call rather than cached, so each new
	/// reader uses whatever EnglishAnimatorId is present at that moment.
	/// </summary>
	private Animator getAnimator()
	{
		return this._host.FindFirstInstanceWithAssert<EnglishAnimatorId>().TheAnimator;
	}

	public PlayerMoveMono getPlayer()
	{
		return Finder.FindMe<PlayerMoveMono>();
	}

	private EnglishAnimatorSignals getPlayerSignals()
	{
		return new EnglishAnimatorSignals();
	}

	/// <summary>
	/// FindObjectOfType returns null when no EnglishRightHandId is in the scene, so the result goes
	/// through AssertIsNotNull before it is returned.
	/// </summary>
	public EnglishRightHandId GetRightHand()
	{
		EnglishRightHandId rightHandId = Object.FindObjectOfType<EnglishRightHandId>();
		rightHandId.AssertIsNotNull<EnglishRightHandId>();
		return rightHandId;
	}

	/// <summary>
	/// Places the player on the planar position of the given transform through the test player,
	/// then lets half a second pass before the next step.
	/// </summary>
	public IEnumerator GivenIsAtDestination(Transform theTransform)
	{
		PlayerMoveMono player = this.getPlayer();
		player.theTestPlayer.SetPlanerTo(theTransform);
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Keeps x and z of the current position and sets only the height to 0 before moving the player
	/// there.
	/// </summary>
	public IEnumerator GivenIsOnUpperDeck()
	{
		PlayerMoveMono player = this.getPlayer();
		Vector3 position = player.GetPlayerTransformObject().TheTransform.position;
		position.y = 0.0f;
		player.theTestPlayer.SetPositionTo(position);
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Changes the transform directly instead of going through the test player's setters that the
	/// other Given steps use.
	/// </summary>
	public IEnumerator GivenValueIsAddedToPosition(Vector3 deltaPosition)
	{
		this.getPlayer().GetPlayerTransformObject().TheTransform.position += deltaPosition;
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Never ends by itself and must be stopped by the caller. Each frame it sends the player's
	/// current planar forward as joypad input, so the direction follows the player's own turns.
	/// </summary>
	public IEnumerator WhenPlayerWalksForward()
	{
		while (true)
		{
			this.getPlayer().theTestPlayer.TheActorJoypadMovementInputHandler.JoypadInput(this.getPlayer().GetPlayerTransformObject().TheTransform.GetPlanerForward(), null, true);
			yield return null;
		}
	}

	/// <summary>
	/// Like WhenPlayerWalksForward, but SpeedMultiplier also grows by the frame time each frame,
	/// clamped to 1..2. Starting from 1 it reaches 2 after about one second of frames, e.g. 1.0 +
	/// 60 × 0.0167 ≈ 2.0.
	/// </summary>
	public IEnumerator WhenPlayerRunsForward()
	{
		while (true)
		{
			Action increaseSpeedMultiplier = delegate
			{
				const int maxPlayerRunMultiplier = 2;
				float t = this.getPlayer().GetPlayerTransformObject().SpeedMultiplier + Time.deltaTime * 1f;
				this.getPlayer().GetPlayerTransformObject().SpeedMultiplier = Mathf.Clamp(t, 1f, maxPlayerRunMultiplier);
			};
			increaseSpeedMultiplier();
			this.getPlayer().theTestPlayer.TheActorJoypadMovementInputHandler.JoypadInput(this.getPlayer().GetPlayerTransformObject().TheTransform.GetPlanerForward(), null, true);
			yield return null;
		}
	}

	/// <summary>
	/// The door state must be entered within 1.5 s, then walking must resume within 10 s; both
	/// checks share one reader.
	/// </summary>
	public IEnumerator ThenThePlayerWalksThroughTheDoor()
	{
		EnglishAnimatorSignals signals = new EnglishAnimatorSignals();
		var animatorReader = new AnimatorReader(this.getAnimator());
		const float timeToPass = 1.5f;
		yield return animatorReader.AssertStateEntered(signals.OpenDoor_Door, timeToPass).ToCoroutine(this._host);
		const float timeTilFail = 10;
		yield return animatorReader.AssertStateEntered(signals.Movement_Walking, timeTilFail).ToCoroutine(this._host);
	}

	public IEnumerator ThenThePlayerWalksThroughTheTutorialDoor()
	{
		EnglishAnimatorSignals signals = new EnglishAnimatorSignals();
		var animatorReader = this.getAnimatorReader();
		var timeToPass = 1.5f;
		yield return animatorReader.AssertStateEntered(signals.OpenDoor_DoorTutorial, timeToPass).ToCoroutine(this._host);
		var timeTilFail = 10;
		yield return animatorReader.AssertStateEntered(signals.Movement_Walking, timeTilFail).ToCoroutine(this._host);
	}

	/// <summary>
	/// Fails only when the comparison reports a match; no tolerance is passed here, unlike
	/// ThenThePlayerIsAtPosition.
	/// </summary>
	public void ThenThePlayerIsNotAtPosition(Vector3 position, string positionName)
	{
		PlayerMoveMono player = this.getPlayer();
		if (player.transform.position.CompareTo(position))
			IntegrationTest.Fail("Player Is At " + positionName + " " + position);
	}

	/// <summary>
	/// Uses full 3D distances, and equal distances pass; e.g. distances 2 and 3 pass, 3 and 2 fail.
	/// </summary>
	public void ThenThePlayerIsCloserToFirstPosition(Vector3 firstPosition, Vector3 secondPosition)
	{
		PlayerMoveMono player = this.getPlayer();
		var firstDistance = UnityEngine.Vector3.Distance(player.transform.position, firstPosition);
		var secondDistance = UnityEngine.Vector3.Distance(player.transform.position, secondPosition);
		if (firstDistance > secondDistance)
			IntegrationTest.Fail($"Player Is Closer Second Position\r\nfirstDistance: {firstDistance} \r\nsecondDistance: {secondDistance}");
	}

	/// <summary>
	/// The interaction checks share a pattern: the gag state within 2 s, then Movement_Walking
	/// within 8 s. The mug check waits up to 20 s for walking instead.
	/// </summary>
	public IEnumerator ThenThePlayerInteractsWithTheVacuum()
	{
		AnimatorReader animatorReader = this.getAnimatorReader();
		EnglishAnimatorSignals signals = new EnglishAnimatorSignals();
		const int timeTilFail = 2;
		yield return animatorReader.AssertStateEntered(signals.InteractionGags_Vacuum, timeTilFail).ToCoroutine(this._host);
		const int timeTilTailFail = 8;
		yield return animatorReader.AssertStateEntered(signals.Movement_Walking, timeTilTailFail).ToCoroutine(this._host);
	}

	public IEnumerator ThenThePlayerInteractsWithTheTelescope()
	{
		const int timeTilFail = 2;
		var signals = this.getPlayerSignals();
		
		yield return this.getAnimatorReader().AssertStateEntered(signals.InteractionGags_Scope, timeTilFail).ToCoroutine(this._host);
		const int timeTilTailFail = 8;
		yield return this.getAnimatorReader().AssertStateEntered(signals.Movement_Walking, timeTilTailFail).ToCoroutine(this._host);
	}

	/// <summary>
	/// After walking is entered within 8 s, the speed parameter must lie in the closed range 0..1,
	/// so 0 and 1 both pass.
	/// </summary>
	public IEnumerator ThenThePlayerStartsWalking()
	{
		var signals = this.getPlayerSignals();
		const int timeTilFail = 8;
		yield return this.getAnimatorReader().AssertStateEntered(signals.Movement_Walking, timeTilFail).ToCoroutine(this._host);
		float playerSpeed = this.getPlayer().TheAnimatorParams.Speed;
		if (!(0.0f <= playerSpeed && playerSpeed <= 1.0f))
			IntegrationTest.Fail("Player Speed Is " + playerSpeed);
	}

	/// <summary>
	/// Waits 2 s after entering walking before requiring a speed of at most 1.0. ThenThePlayerRuns
	/// uses the same timing but requires more than 1.0.
	/// </summary>
	public IEnumerator ThenThePlayerWalks()
	{
		var signals = this.getPlayerSignals();
		const int timeTilFail = 8;
		yield return this.getAnimatorReader().AssertStateEntered(signals.Movement_Walking, timeTilFail).ToCoroutine(this._host);
		yield return new WaitForSeconds(2f);
		if (!(this.getPlayer().TheAnimatorParams.Speed <= 1.0f))
			IntegrationTest.Fail("Player Speed Is " + this.getPlayer().TheAnimatorParams.Speed);
	}

	/// <summary>
	/// Walking must be left and the turn blend tree entered, each within 2 s, in that order. The
	/// turn must then be left within 8 s.
	/// </summary>
	public IEnumerator ThenThePlayerTurns()
	{
		var signals = this.getPlayerSignals();
		const int timeTilPass = 2;
		yield return this.getAnimatorReader().AssertStateExit(signals.Movement_Walking, timeTilPass).ToCoroutine(this._host);
		yield return this.getAnimatorReader().AssertStateEntered(signals.BaseLayer_TurnBlendTree, timeTilPass).ToCoroutine(this._host);
		const int timeTilFail = 8;
		yield return this.getAnimatorReader().AssertStateExit(signals.BaseLayer_TurnBlendTree, timeTilFail).ToCoroutine(this._host);
	}

	/// <summary>
	/// Walking must be left within 4 s, SittingInChair entered within 2 s, then SittingIdle within
	/// 8 s.
	/// </summary>
	public IEnumerator ThenThePlayerSitsDownInCockpitChair()
	{
		var signals = this.getPlayerSignals();
		const int timeToPass = 4;
		yield return this.getAnimatorReader().AssertStateExit(signals.Movement_Walking, timeToPass).ToCoroutine(this._host);
		yield return this.getAnimatorReader().AssertStateEntered(signals.CockpitSit_SittingInChair, 2).ToCoroutine(this._host);
		yield return this.getAnimatorReader().AssertStateEntered(signals.CockpitSit_SittingIdle, 8).ToCoroutine(this._host);
	}

	public IEnumerator ThenThePlayerPicksUpItem()
	{
		EnglishAnimatorSignals englishAnimatorSignals = this.getPlayerSignals();
		const int timeTilFail = 2;
		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.Inventory_Grab, timeTilFail).ToCoroutine(this._host);
		const int timeTilTailFail = 8;
		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.Movement_Walking, timeTilTailFail).ToCoroutine(this._host);
	}

	public IEnumerator ThenThePlayerInteractsWithTheTrayTable()
	{
		EnglishAnimatorSignals englishAnimatorSignals = this.getPlayerSignals();
		const int timeTilFail = 2;
		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.InteractionGags_Traytable, timeTilFail).ToCoroutine(this._host);
		const int timeTilTailFail = 8;
		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.Movement_Walking, timeTilTailFail).ToCoroutine(this._host);
	}

	public IEnumerator ThenPlayerUsesFloppyDisk()
	{
		EnglishAnimatorSignals englishAnimatorSignals = this.getPlayerSignals();
		const int timeTilFail = 2;
		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.Inventory_Use1, timeTilFail).ToCoroutine(this._host);
		const int timeTilTailFail = 8;
		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.Movement_Walking, timeTilTailFail).ToCoroutine(this._host);
	}

	public IEnumerator ThenPlayerUsesMug()
	{
		EnglishAnimatorSignals englishAnimatorSignals = this.getPlayerSignals();
		const int timeTilFail = 2;

		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.InteractionGags_Gertea, timeTilFail).ToCoroutine(this._host);
		const int timeTilFail2 = 20;
		yield return this.getAnimatorReader().AssertStateEntered(englishAnimatorSignals.Movement_Walking, timeTilFail2).ToCoroutine(this._host);
	}

	/// <summary>
	/// Sets a static flag, so it affects every PlayerMoveMono and stays in effect after this step.
	/// </summary>
	public IEnumerator GivenInputsAreDisabled()
	{
		PlayerMoveMono.InputsEnabled = false;
		yield return null;
	}

	/// <summary>
	/// Sends a single frame of zero joypad input, together with the main camera converted by
	/// ToUnity.
	/// </summary>
	public IEnumerator WhenPlayerStopsMoving()
	{

		this.getPlayer().theTestPlayer.TheActorJoypadMovementInputHandler.JoypadInput(new Vector2(0.0f, 0.0f),
			UnityEngine.Camera.main.ToUnity(), true);
		yield return null;
	}

	/// <summary>
	/// Expects the walking state within 5 s and a speed parameter within 0.0001 of zero; e.g.
	/// 0.00005 passes and 0.001 fails.
	/// </summary>
	public IEnumerator ThenThePlayerStopsWalking()
	{
		var signals = this.getPlayerSignals();
		const int timeTilFail = 5;
		yield return this.getAnimatorReader().AssertStateEntered(signals.Movement_Walking, timeTilFail).ToCoroutine(this._host);
		var position = this.getPlayer().TheAnimatorParams.Speed;
		if (Math.Abs(position) > 0.0001f)
			IntegrationTest.Fail("Player Speed Is " + position);
	}

	/// <summary>
	/// Strict check: after the 2 s wait a speed of exactly 1.0 fails, and anything above it passes.
	/// </summary>
	public IEnumerator ThenThePlayerRuns()
	{
		var signals = this.getPlayerSignals();
		const int timeTilFail = 8;
		yield return this.getAnimatorReader().AssertStateEntered(signals.Movement_Walking, timeTilFail).ToCoroutine(this._host);
		yield return new WaitForSeconds(2f);
		if (!(1.0f < this.getPlayer().TheAnimatorParams.Speed))
			IntegrationTest.Fail("Player Speed Is " + this.getPlayer().TheAnimatorParams.Speed);
	}

	/// <summary>
	/// Copies the main camera's full rotation, including any tilt, onto the player transform.
	/// </summary>
	public IEnumerator GivenIsRotatedToCamera()
	{
		this.getPlayer().GetPlayerTransformObject().TheTransform.rotation = UnityEngine.Camera.main.transform.rotation;
		yield return null;
	}

	/// <summary>
	/// Checks once with tolerance 0.0001 and does not wait for the player to arrive.
	/// </summary>
	public IEnumerator ThenThePlayerIsAtPosition(Vector3 position, string positionName)
	{
		if (!getPlayer().transform.position.CompareTo(position, 0.0001f))
			IntegrationTest.Fail("Player Is Not At " + positionName + " " + position);
		yield return null;
	}

	/// <summary>
	/// Polls for about 4 s of accumulated frame time, measuring the distance between the GetPlaner
	/// projections. It passes as soon as that distance reaches the target, so a target of 0 passes
	/// on the first frame. Otherwise it fails and reports the last measured distance.
	/// </summary>
	public IEnumerator ThenThePlayerHasDistanceFromPosition(Transform position, float distance)
	{
		float lastDistance = 0;
		for (var i = 0f; i < 4; i += Time.deltaTime)
		{
			lastDistance = Vector2.Distance(this.getPlayer().GetPlayerTransformObject().TheTransform.position.GetPlaner(), position.position.GetPlaner());
			if (lastDistance >= distance)
				yield break;
			yield return new WaitForEndOfFrame();
		}

		IntegrationTest.Fail("Player is " + lastDistance + ", not " + distance + " distance from target");
	}

	/// <summary>
	/// Waits without a time limit until layer 0 of the player animator is in the tray-table gag. It
	/// then compares the state times of player and tray table each frame, for as long as the player
	/// stays in the gag and the tray table in Stow.
	/// </summary>
	public IEnumerator TheAnimatorTimeIsEqualToTrayTableAnimation(Animator animator)
	{
		var compareAnimator = new AnimatorReader(animator);
		var playerAnimator = new AnimatorReader(this.getAnimator());
		while (playerAnimator.GetNowStateName(0, new EnglishAnimatorSignals().GetStateList()) != new EnglishAnimatorSignals().InteractionGags_Traytable.GetName())
			yield return null;

		// Largest allowed gap between the two state times; e.g. 0.500 against 0.505 passes, 0.50
		// against 0.52 fails.
		const float timeRateDelta = 0.01f;
		yield return null;
		while (playerAnimator.GetNowStateName(0, new EnglishAnimatorSignals().GetStateList()) == new EnglishAnimatorSignals().InteractionGags_Traytable.GetName()
		       && compareAnimator.GetNowStateName(0, new TraytableAnimatorSignals().GetStateList()) == new TraytableAnimatorSignals().BaseLayer_Stow.GetName())
		{
			// The player time is read through a new reader each frame, while compareAnimator is
			// reused.
			float playerTime = this.getAnimatorReader().GetStateTime(0, 0);
			float compareTime = compareAnimator.GetStateTime(0, 0);
			if (Math.Abs(playerTime  - compareTime) > timeRateDelta)
				IntegrationTest.Fail($"Player Animator And Item Are Not In Sync -> {playerTime} : {compareTime}");
			yield return null;
		}
	}

	/// <summary>
	/// Moves the player to the cockpit through PlayerPositionSetter, then waits one frame.
	/// </summary>
	public IEnumerator GivenPlayerIsInCockpit()
	{
		var positionSetter = new PlayerPositionSetter();
		positionSetter.PlayerToCockpit();
		yield return null;
	}

	/// <summary>
	/// HandMug must start within 2 s and be left within 10 s.
	/// </summary>
	public IEnumerator ThenPlayerShouldPlayHandMugAnimation()
	{
		yield return this.getAnimatorReader().AssertStateEntered(this.getPlayerSignals().SpecialCases_HandMug, 2f).ToCoroutine(this._host);
		yield return this.getAnimatorReader().AssertStateExit(this.getPlayerSignals().SpecialCases_HandMug, 10f).ToCoroutine(this._host);
	}

	/// <summary>
	/// Passes when the player's nav mesh agent is enabled; that flag is the only thing inspected.
	/// </summary>
	public IEnumerator TheAnimatorHasRootMotion()
	{
		var navMeshAgent = this.getPlayer().theTestPlayer.TheNavAgentDriver.NavAgent;
		if (!navMeshAgent.enabled)
			IntegrationTest.Fail("Player Animator Does Not Have Root Motion");
		yield return null;
	}

	/// <summary>
	/// Sit-down within 4 s, then the seated state within 10 s. ThenPlayerStandsFromSofa follows the
	/// same pattern with stand-up and walking.
	/// </summary>
	public IEnumerator ThenPlayerSitsOnSofa()
	{
		yield return this.getAnimatorReader().AssertStateEntered(this.getPlayerSignals().SofaSit_SofaSitDown, 4f).ToCoroutine(this._host);
		yield return this.getAnimatorReader().AssertStateEntered(this.getPlayerSignals().SofaSit_SofaSit, 10f).ToCoroutine(this._host);
	}

	public IEnumerator ThenPlayerStandsFromSofa()
	{
		yield return this.getAnimatorReader().AssertStateEntered(this.getPlayerSignals().SofaSit_SofaSitUp, 4f).ToCoroutine(this._host);
		yield return this.getAnimatorReader().AssertStateEntered(this.getPlayerSignals().Movement_Walking, 10f).ToCoroutine(this._host);
	}
}
