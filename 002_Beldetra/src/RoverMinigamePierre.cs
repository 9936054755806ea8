/*
 * Plays a lift animation when StartCaughtAnimation supplies the rover's transform. The character
 * is first placed and rotated to match the rover. Update polls the base animator layer: during the
 * LiftRover state it parents the rover to the hand once. Near the end of the clip it shows the
 * broken camera and ends the minigame, also once.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;

public class RoverMinigamePierre : View {

    [Inject] public RoverMinigameSignals TheRoverSignals { get; set; }
    [Inject] public RoverMinigameManager TheRoverMinigameManager { get; set; }

	public Transform LeftHandParent;
	public Animator _animator;
	public Transform _roverPosition;

	private Transform RoverTransform;

	private bool roverParented = false;
	private bool animationFinished = false;

	[PostConstruct]
	public void OnConstruct ()
	{
		TheRoverSignals.StartCaughtAnimation.AddListener(PlayAnimation);
	}

	protected override void OnDestroy () 
	{
		base.OnDestroy ();
		TheRoverSignals.StartCaughtAnimation.RemoveListener(PlayAnimation);
	}

	public void PlayAnimation(Transform roverPosition)
	{
		RoverTransform = roverPosition;
		// Offsets this object by the negative of _roverPosition's local position from the rover's
		// position and copies the rover's rotation.
		transform.position = roverPosition.position - _roverPosition.localPosition;
		transform.rotation = roverPosition.rotation;

		// Resetting first clears any pending trigger before it is set again.
		_animator.ResetTrigger ("LiftRover");
		_animator.SetTrigger ("LiftRover");
	}

	void Update ()
	{
		var result = _animator.GetCurrentAnimatorStateInfo (0);
		// Acts only while the base layer is in the LiftRover state and a rover transform has been
		// supplied.
		if (result.IsName ("LiftRover") && RoverTransform != null) {
			if (!roverParented) {
				// The rover snaps to the hand's origin and rotation a single time, guarded by
				// roverParented.
				RoverTransform.transform.parent = LeftHandParent;
				RoverTransform.localPosition = Vector3.zero;
				RoverTransform.localRotation = Quaternion.identity;
				roverParented = true;
			} 

			if (!animationFinished) {
				var pierreAnimState = _animator.GetCurrentAnimatorStateInfo (0);
				// Past 95% of the clip's normalized time, this branch runs only once, guarded by
				// animationFinished.
				if (pierreAnimState.normalizedTime > 0.95f) {
					animationFinished = true;
					TheRoverSignals.ShowBrokenCamera.Dispatch();
					TheRoverMinigameManager.EndMinigame ();
				}
			}
		}
	}
}
