/*
 * Controls the on-ship Aled character: restores its pose and scene wiring from a saved
 * special-state bit field, shows or hides its GameObject on cockpit (later quarters) occlusion
 * signals, and runs an animator state machine ticked in OnUpdate and LateUpdate. Init or
 * ResetAnimatorMachine must set TheAnimatorMachine before the first OnUpdate, and Hide needs the
 * PreserveAnimatorOnDisable component that Init fetches. Sleeping and MoveToSittingRoom are flags
 * in SpecialState that FallAsleep, Wakeup and MoveToSittingRoom set or clear. These methods also
 * move the controller item between Aled's right hand and a set-down pivot. An animator tinker loop
 * fires a TinkerInspect trigger after a random 5 to 11 whole seconds of accumulated frame time.
 */
using Calratec;
using Calratec.Extensions;
using Beldetra;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;
using System.Linq;
using UnityEngine;

public class AledItem : DialogItem {
	public AnimatorMachine TheAnimatorMachine;
	public AledAnimatorSignals TheAnimatorSignals = new AledAnimatorSignals();
	
	[Inject]
	public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

	[Inject]
	public CockpitCinemaSignals CockpitSignals { get; set; }

	[Inject]
	public QuartersCinemaSignals QuartersSignals { get; set; }

	private Renderer[] _renderers;
	private PreserveAnimatorOnDisable _animatorState;
	private SignalHandler _signalHandler = new SignalHandler();
	private SignalHandler _occlusionSignals = new SignalHandler();
	private ControllerItemId _controllerItem;

	/// <summary>
	/// Stays true until Show runs, so the first OnUpdate hides the object only if no occlusion
	/// signal has shown it yet.
	/// </summary>
	private bool _hideOnStart = true;
	private bool _started = false;

	/// <summary>
	/// tinkerTime sums Time.deltaTime while the tinker loop plays; maxTinkerTime is the limit
	/// picked when the loop is entered.
	/// </summary>
	float tinkerTime;
	float maxTinkerTime;

	/// <summary>
	/// Checks in priority order: landed on the planet, then sleeping, then moved to the sitting
	/// room, then a story-dependent idle pose.
	/// </summary>
	public override void SetFromSpecialSave(int saveItemState) {
		SpecialState = saveItemState;

		// Once landed, Aled is removed and the autopilot shown, whatever flags were saved.
		if(StoryManager.isStateComplete(StoryStates.LandOnPlanet)) {
			Finder.FindId<AutoPilotId>().gameObject.SetActive(true);
			Finder.FindId<RoverBrokenId>().gameObject.SetActive(false);
			TheId.gameObject.SetActive(false);
		} else if(isSleeping()) {
			FallAsleep();
		} else if(hasMovedToSittingRoom()) {
			MoveToSittingRoom();
		} else {
			Finder.FindId<AutoPilotId>().gameObject.SetActive(false);
			Finder.FindId<RoverBrokenId>().gameObject.SetActive(false);

			var theAnimator = ItemAnimators.FirstOrDefault();

			// HandController is tested before Spilledge, so the controller pose wins when both are
			// complete.
			if(StoryManager.isStateComplete(StoryStates.HandController)) {
				if(theAnimator != null) {
					// Layer 0 at normalized time 0 starts the controller state from its first
					// frame.
					theAnimator.Play(new AledAnimatorSignals().Controller_Controller.GetName(), 0, 0f);
				}
			} else if(StoryManager.isStateComplete(StoryStates.Spilledge)) {
				if(theAnimator != null) {
					theAnimator.Play("SittingIdleSpillage");
				}
			}
		}
	}

	public override void OnUpdate() {
		base.OnUpdate();
		// The one-time hide runs on the first update and is skipped if Show already ran, for
		// example when a cockpit signal arrived first.
		if(!_started) {
			_started = true;
			if(_hideOnStart == true) {
				Hide();
			}
		}
		TheAnimatorMachine.Update();
	}

	//If relying on the animator you MUST use LateUpdate to keep in sync.
	public void LateUpdate() {
		TheAnimatorMachine.LateUpdate();
	}

	public void Init(Animator animator) {
		_animatorState = TheId.GetComponent<PreserveAnimatorOnDisable>();
		_signalHandler = new SignalHandler();
		// Entering the loop resets the timer; Random.Range with ints excludes the upper bound,
		// giving 5 to 11.
		_signalHandler.AddActionToSignal(() => {
			tinkerTime = 0;
			maxTinkerTime = UnityEngine.Random.Range(5, 12);
		}, TheAnimatorSignals.FixingBeagle_TinkerLoop.OnEnter);

		_signalHandler.AddActionToSignal(() => {
			// Once the limit is passed, TinkerInspect keeps returning true, so the trigger is
			// re-armed each stay tick until OnExit resets tinkerTime.
			if(TinkerInspect() == true) {
				var theAnimator = ItemAnimators.FirstOrDefault();
				theAnimator.ResetTrigger("TinkerInspect");
				theAnimator.SetTrigger("TinkerInspect");
			}
		}, TheAnimatorSignals.FixingBeagle_TinkerLoop.OnStay);

		_signalHandler.AddActionToSignal(() => {
			tinkerTime = 0;
			var theAnimator = ItemAnimators.FirstOrDefault();
			theAnimator.ResetTrigger("TinkerInspect");
		}, TheAnimatorSignals.FixingBeagle_TinkerLoop.OnExit);


		_renderers = TheId.GetComponentsInChildren<Renderer>(true);

		_occlusionSignals = new SignalHandler();
		// Cockpit enter and door enter show Aled and door exit hides him; MoveToSittingRoom
		// replaces these with quarters signals.
		_occlusionSignals.AddActionToSignal(() => {
			Show();
		}, CockpitSignals.OnEnter);

		_occlusionSignals.AddActionToSignal(() => {
			Show();
		}, CockpitSignals.OnDoorEnter);

		_occlusionSignals.AddActionToSignal(() => {
			Hide();
		}, CockpitSignals.OnDoorExit);

		// Built from the signal state list so the OnEnter, OnStay and OnExit actions above receive
		// their signals.
		TheAnimatorMachine = new AnimatorMachine(animator, TheAnimatorSignals.GetStateList());
	}

	/// <summary>
	/// Acts only while the object is inactive and the planet landing is not complete. The sitting
	/// room is checked before sleep here, the reverse of SetFromSpecialSave.
	/// </summary>
	private void Show() {
		_hideOnStart = false;
		if(TheId.gameObject.activeSelf == false) {
			var theAnimator = ItemAnimators.FirstOrDefault();

			if(StoryManager.isStateComplete(StoryStates.LandOnPlanet) == false) {
				TheId.gameObject.SetActive(true);

				if(hasMovedToSittingRoom() == true) {
					TriggerSittingRoomAnimation();
				} else if(isSleeping() == true) {
					if(theAnimator != null) {
						theAnimator.ResetTrigger("Sleep");
						theAnimator.SetTrigger("Sleep");
					}
				} else if(StoryManager.isStateComplete(StoryStates.HandController)) {
					if(theAnimator != null) {
						theAnimator.Play(new AledAnimatorSignals().Controller_Controller.GetName(), 0, 0f);
					}
				} else if(StoryManager.isStateComplete(StoryStates.Spilledge)) {
					if(theAnimator != null) {
						theAnimator.Play("SittingIdleSpillage");
					}
				}
			}
		}
	}

	private void Hide() {
		// Stores the animator state before deactivation so it can be restored when shown again.
		_animatorState.OnAnimDisable();
		TheId.gameObject.SetActive(false);
	}

	private void TriggerSittingRoomAnimation() {
		var theAnimator = ItemAnimators.FirstOrDefault();
		if(theAnimator != null) {
			theAnimator.ResetTrigger("MoveToSittingRoom");
			theAnimator.SetTrigger("MoveToSittingRoom");
		}
	}

	/// <summary>
	/// Example: with maxTinkerTime 7 at 60 fps, it returns false for about 420 calls and true from
	/// then on.
	/// </summary>
	private bool TinkerInspect() {
		if(tinkerTime < maxTinkerTime) {
			tinkerTime += Time.deltaTime;
			return false;
		}
		return true;
	}

	public void ResetAnimatorMachine(Animator animator) {
		TheAnimatorMachine = new AnimatorMachine(animator, TheAnimatorSignals.GetStateList());
	}
	
	public bool isSleeping() {
		return ((AledItemId.SpecialStates)SpecialState).HasFlag(AledItemId.SpecialStates.Sleeping);
	}

	public bool hasMovedToSittingRoom() {
		return ((AledItemId.SpecialStates)SpecialState).HasFlag(AledItemId.SpecialStates.MoveToSittingRoom);
	}

	public void FallAsleep() {
		var theAnimator = ItemAnimators.FirstOrDefault();

		if(theAnimator != null) {
			theAnimator.ResetTrigger("Sleep");
			theAnimator.SetTrigger("Sleep");
		}
		SetDownController();

		// OR keeps any other flags already set.
		SpecialState |= (int)AledItemId.SpecialStates.Sleeping;
	}

	public void MoveToSittingRoom() {
		// Reparents under the sitting-room pivot and zeroes local position and rotation so Aled
		// sits exactly on it.
		TheId.transform.SetParent(Finder.FindId<AledSittingRoomPivotId>().transform);
		TheId.transform.localPosition = Vector3.zero;
		TheId.transform.localEulerAngles = Vector3.zero;

		TriggerSittingRoomAnimation();

		TheItemGroup = ItemGroup.Default;
		Finder.FindId<AutoPilotId>().gameObject.SetActive(true);
		Finder.FindId<RoverBrokenId>().gameObject.SetActive(true);
		SetDownController();

		// Plain assignment replaces every flag, clearing Sleeping.
		SpecialState = (int)AledItemId.SpecialStates.MoveToSittingRoom;

		OnTalking = () => {

			new ItemJobs(this).InteractJob(() => {
				if(Dialogue != null) {
					TheInteractionWheelSignals.SetHeadLookAtEnabled.Dispatch(true);
					Dialogue.PlayTalk();
					thePlayer.ApplyRootMotionAndReturnToNormalState();
				}
			}, true);
		};

		// Cockpit handlers are removed first so cockpit doors no longer show or hide Aled.
		_occlusionSignals.RemoveAll();
		_occlusionSignals.AddActionToSignal(() => {
			Show();
		}, QuartersSignals.OnEnter);

		_occlusionSignals.AddActionToSignal(() => {
			Show();
		}, QuartersSignals.OnDoorEnter);

		_occlusionSignals.AddActionToSignal(() => {
			Hide();
		}, QuartersSignals.OnDoorExit);
	}

	private void SetDownController() {
		// Reading controller fills _controllerItem through its lazy getter; the next lines read
		// the field directly.
		var handId = controller.FindItemComponentId<ItemDefaultPivotRefId>().transform;
		var setDownPivot = Finder.FindId<ControllerSetDownPivot>().transform;

		// Clears only the AledHolding bit before parenting the controller to the set-down pivot.
		_controllerItem.GenericItem.SpecialState &= ~(int)ControllerItemId.SpecialStates.AledHolding;
		_controllerItem.GenericItem.ParentAndZeroOut(setDownPivot, false);
	}

	public void PickupController() {
		var controllerItem = Finder.FindId<ControllerItemId>().Item as GrabbableItem;
		var controllerAledPivotId = Finder.FindId<ControllerItemId>().FindItemComponentId<ControllerAledPivotId>().transform;
		var rightHand = Finder.FindId<AledItemId>().FindId<AledRightHandId>().transform;
		
		// Marks the controller as held, then attaches it by its Aled pivot to the right hand.
		controllerItem.SpecialState |= (int)ControllerItemId.SpecialStates.AledHolding;
		controllerItem.SetActivePivot(controllerAledPivotId, rightHand);
	}

	public void Wakeup() {
		SpecialState &= ~(int)AledItemId.SpecialStates.Sleeping;
		// Only clears the flag and advances the story; the animation is left unchanged.
		ProgressStory.Dispatch(StoryStates.WakeUpAled);
	}

	/// <summary>
	/// Skips the story progression; when sleeping it also jumps straight to the idle pose with the
	/// controller in hand.
	/// </summary>
	public void DebugWakeup() {
		if(isSleeping() == true) {
			DoInstantWakeup();
		}
		SpecialState &= ~(int)AledItemId.SpecialStates.Sleeping;
	}

	private void DoInstantWakeup() {
		var theAnimator = ItemAnimators.FirstOrDefault();
		if(theAnimator != null) {
			theAnimator.ResetTrigger("Sleep");
			theAnimator.Play("SittingIdleSpillage");
			// The controller is picked up only if an animator exists.
			PickupController();
		}
	}

	private ControllerItemId controller {
		get {
			if(_controllerItem == null) {
				_controllerItem = Finder.FindId<ControllerItemId>();
			}
			return _controllerItem;
		}
	}
}
