/*
 * Unity component that wires a scene's camera, transforms and animator into an injected
 * TestableInteractionWheel and turns the wheel animator's state signals into wheel actions. After
 * injection, OnConstruct hands the inspector objects and injected services to the wheel and its
 * positioner, initialises the wheel, and then calls OnEnable to subscribe the handlers. Those
 * handlers recolour the wheel per segment and run reruns while the button states stay active. On
 * leaving a closing state, they run the locked-in item's interact, talk, use or look action and
 * then unlock it. Unity's per-frame, pause and resume messages are forwarded to the wheel, and
 * OnDisable drops every subscription.
 */
namespace Beldetra.InteractionWheel
{
	using Calratec;
	using Calratec.InputManager.Model;
	using ItemCollector;
	using strange.extensions.signal.impl;
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityWrappers;

	public class InteractionWheelId : Id
	{
		[InspectorVar]
		public UnityEngine.Camera GuiCamera;

		[InspectorVar]
		public Transform HeadLookAtTransform;

		[InspectorVar]
		public Animator TheAnimator;

		[InspectorVar]
		public Transform WheelTransform;

		[InspectorVar]
		public Transform PointerClickTransform;

		private readonly SignalHandler _signalHandler = new SignalHandler();

		[Inject]
		public global::Beldetra.Refactored.PlayerSignals thePlayerSignals { get; set; }

		[Inject]
		public EnglishAnimatorSignals ThePlayerAnimatorSignals { get; set; }

		[Inject]
		public EnglishAnimatorSignals TheSignals { get; set; }

		[Inject]
		public IWheelGameMachine theWheelGameMachine { get; set; }

		[Inject]
		public PlayerItemCollectorSignals ItemCollector { get; set; }

		/// <summary>
		/// Not injected: OnConstruct creates it around TheAnimator, so it stays null until
		/// OnConstruct has run.
		/// </summary>
		public InteractionWheelsAnimatorParams TheInteractionWheelsAnimatorParams { get; set; }

		[Inject]
		public InteractionWheelsAnimatorSignals TheInteractionWheelsAnimatorSignals { get; set; }

		[Inject]
		public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

		[Inject]
		public TestableInteractionWheel TheInteractionWheel { get; set; }

		[Inject]
		public IInputTypeModel TheInputType { get; set; }

		[Inject]
		public WheelPositionerUnityI TheWheelPositionerUnityI { get; set; }

		[UnityMessage]
		private void OnEnable()
		{
			// MouseCon is true only while the input type is KeyboardAndMouse. The subscription is
			// skipped while TheInteractionWheelsAnimatorParams is still null, which it is before
			// OnConstruct.
			if (this.TheInputType != null && TheInteractionWheelsAnimatorParams != null)
			{
				_signalHandler.AddActionToSignal<InputType>(
					(inputType) => TheInteractionWheelsAnimatorParams.MouseCon = (inputType == InputType.KeyboardAndMouse),
					this.TheInputType.OnInputTypeChanged);
			}

			// A Unity call that arrives before injection finishes finds these null and returns
			// without subscribing. OnConstruct calls this method again once they are set.
			if (TheInteractionWheel == null || _signalHandler == null || this.ThePlayerAnimatorSignals == null || this.TheInteractionWheelSignals == null)
			{
				return;
			}

			var animSignals = TheInteractionWheelsAnimatorSignals;
			_signalHandler
				.Add(BaseLayer_ButtonIn_OnEnterMethod).To(animSignals.BaseLayer_ButtonIn.OnEnter)
				.Add(BaseLayer_ButtonIn_OnExitMethod).To(animSignals.BaseLayer_ButtonIn.OnExit)
				.Add(BaseLayer_IdleNoselect_OnExitMethod).To(animSignals.BaseLayer_IdleNoselect.OnExit);

			// Each entry binds one action to every signal in its array, so one handler covers both
			// the Interact and the plain variant of a state. BaseLayer_ButtonIdle.OnStay appears
			// in two entries, so each of its dispatches runs both AdvancedRerunIfRequired and
			// rerunIfRequired.
			_signalHandler.AddActionToSignals(
				new Dictionary<Action, Signal[]>
					{
						// Common behaviour with closing animation
						{
							() => ActiveClosingState_OnExitMethod(
								() =>
									{
									}),
							animSignals.IWheelIdle_OutInteract.OnExit,
							animSignals.IWheelIdle_Out.OnExit
						},
						{ AdvancedRerunIfRequired, animSignals.BaseLayer_ButtonIdle.OnStay },
						{ rerunIfRequired, animSignals.BaseLayer_ButtonIn.OnStay, animSignals.BaseLayer_ButtonIdle.OnStay },
						{ OpenState_OnEnterMethod, animSignals.IWheelIdle_IdleSelectInteract.OnEnter, animSignals.IWheelIdle_IdleSelect.OnEnter },
						{ () => SetWheelColor(Color.green), animSignals.GrabOrInteract_Interact.OnEnter, animSignals.GrabOrInteract_Grab.OnEnter },
						{ () => SetWheelColor(Color.red), animSignals.Talk_TalkInteract.OnEnter, animSignals.Talk_Talk.OnEnter },
						{ () => SetWheelColor(Color.yellow), animSignals.Use_UseInteract.OnEnter, animSignals.Use_Use.OnEnter },
						{ () => SetWheelColor(Color.blue), animSignals.Look_LookInteract.OnEnter, animSignals.Look_Look.OnEnter },

						// Closing segments
						{
							ActiveClosingState_OnEnterMethod,
							animSignals.IWheelIdle_OutActiveInteract.OnEnter,
							animSignals.IWheelIdle_OutActive.OnEnter,
							animSignals.IWheelIdle_TalkInteractOut.OnEnter,
							animSignals.IWheelIdle_TalkOut.OnEnter,
							animSignals.IWheelIdle_UseInteractOut.OnEnter,
							animSignals.IWheelIdle_UseOut.OnEnter,
							animSignals.IWheelIdle_LookInteractOut.OnEnter,
							animSignals.IWheelIdle_LookOut.OnEnter
						},
						{
							() => ActiveClosingState_OnExitMethod(
								() => TheInteractionWheel.LockedInItem.OnInteract()),
							animSignals.IWheelIdle_OutActiveInteract.OnExit,
							animSignals.IWheelIdle_OutActive.OnExit
						},
						{
							() => ActiveClosingState_OnExitMethod(
								() => TheInteractionWheel.LockedInItem.OnTalk()),
							animSignals.IWheelIdle_TalkInteractOut.OnExit,
							animSignals.IWheelIdle_TalkOut.OnExit
						},
						{
							() => ActiveClosingState_OnExitMethod(
								() => TheInteractionWheel.LockedInItem.OnUse()),
							animSignals.IWheelIdle_UseInteractOut.OnExit,
							animSignals.IWheelIdle_UseOut.OnExit
						},
						{
							() => ActiveClosingState_OnExitMethod(
								() => TheInteractionWheel.LockedInItem.OnLook()),
							animSignals.IWheelIdle_LookInteractOut.OnExit,
							animSignals.IWheelIdle_LookOut.OnExit
						},
						{
							() => TheInteractionWheel.HandleWheelType(),
							animSignals.IWheelIdle_InInteract.OnEnter
						}
					});
		}

		private void AdvancedRerunIfRequired()
		{
			TheInteractionWheel.AdvancedRerunIfRequired();
		}

		private void ActiveClosingState_OnEnterMethod()
		{
			TheInteractionWheel.TheAnimatorDriver.ToClose();
		}

		/// <summary>
		/// Runs the item action first, because the actions passed in call
		/// TheInteractionWheel.LockedInItem, and only then unlocks the item. The empty action bound
		/// to the IWheelIdle_Out exits only unlocks.
		/// </summary>
		private void ActiveClosingState_OnExitMethod(Action itemAction)
		{
			itemAction();
			TheInteractionWheel.UnlockItem();
		}

		private void SetWheelColor(Color color)
		{
			this.SetJoyPadColor(color);
			TheInteractionWheel.SetColor(color);
		}

		/// <summary>
		/// Resets the wheel to white on entering an open idle state only when the animator's Iwheel
		/// parameter is set. Otherwise the previous segment colour stays.
		/// </summary>
		private void OpenState_OnEnterMethod()
		{
			if (this.TheInteractionWheelsAnimatorParams.Iwheel)
			{
				TheInteractionWheel.SetColor(Color.white);
				this.SetJoyPadColor(Color.white);
			}
		}

		private void SetJoyPadColor(Color color)
		{
		}

		/// <summary>
		/// When the idle no-selection state is left, updates the positioner from the main camera,
		/// moves its current destination to the next one, and makes the next item current.
		/// </summary>
		private void BaseLayer_IdleNoselect_OnExitMethod()
		{
			TheInteractionWheel.PositionerUnityI.UpdatePostition(UnityCameraExtension.ToUnity(UnityEngine.Camera.main));
			TheInteractionWheel.PositionerUnityI.SetCurrentDestinationToNextDestination();
			TheInteractionWheel.SetNextItemToCurrent();
			this.SetJoyPadColor(Color.white);
		}

		/// <summary>
		/// On entering ButtonIn, whitens the wheel and switches head look-at on.
		/// </summary>
		private void BaseLayer_ButtonIn_OnEnterMethod()
		{
			TheInteractionWheel.SetColor(Color.white);
			TheInteractionWheel.HeadLookAtEnabled = true;
		}

		/// <summary>
		/// Leaving ButtonIn resets the rerun value held by the animator params.
		/// </summary>
		private void BaseLayer_ButtonIn_OnExitMethod()
		{
			TheInteractionWheelsAnimatorParams.ResetRerun();
		}

		private void rerunIfRequired()
		{
			TheInteractionWheel.RerunIfRequired();
		}

		/// <summary>
		/// Removes every subscription made in OnEnable, so the next OnEnable starts from no
		/// handlers.
		/// </summary>
		[UnityMessage]
		private void OnDisable()
		{
			if (_signalHandler != null)
			{
				_signalHandler.RemoveAll();
			}
		}

		/// <summary>
		/// Also unhooks the wheel's own signals after the base class teardown.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			TheInteractionWheel.RemoveSignals();
		}

		[Inject]
		public GameSignals TheGameSignals { get; set; }

		[PostConstruct]
		public void OnConstruct()
		{
			// Order matters here. The params object, plus the positioner's transform, pointer
			// transform, GUI camera and screen size, are all set before positioner Init. The wheel
			// receives all its collaborators before InitAnimatorMachine and its own OnConstruct
			// run.
			this.TheInteractionWheelsAnimatorParams = new InteractionWheelsAnimatorParams { TheAnimator = TheAnimator };
			this.TheWheelPositionerUnityI._transform = this.WheelTransform;
			this.TheWheelPositionerUnityI.PointerClickTransform = PointerClickTransform;
			this.TheWheelPositionerUnityI._guiCamera = UnityCameraExtension.ToUnity(GuiCamera);
			this.TheWheelPositionerUnityI.screenSize = new UnityVars().GetScreenSize();
			this.TheWheelPositionerUnityI.Init();
			TheInteractionWheel.TheAnimatorDriver = new WheelAnimatorDriver(TheAnimator);
			TheInteractionWheel.theInteractiveWheelSeam = new InteractiveWheelSeam(this.ItemCollector);
			TheInteractionWheel.PositionerUnityI = this.TheWheelPositionerUnityI;
			TheInteractionWheel._theUnityVars = new UnityVars();
			TheInteractionWheel.HeadLookAtTransform = this.HeadLookAtTransform;
			TheInteractionWheel.WheelGameMachine = this.theWheelGameMachine;
			TheInteractionWheel.thePlayerSignals = this.thePlayerSignals;
			TheInteractionWheel.TheInteractionWheelsAnimatorSignals = TheInteractionWheelsAnimatorSignals;
			TheInteractionWheel.TheInteractionWheelSignals = TheInteractionWheelSignals;

			TheInteractionWheel.InitAnimatorMachine(TheAnimator); // Resolves - do second
			TheInteractionWheel.OnConstruct();
			OnEnable(); // Super-hack for Strange construction having no definable order.
		}

		[UnityMessage]
		private void LateUpdate()
		{
			TheInteractionWheel.LateUpdate();
		}

		[UnityMessage]
		private void OnPause()
		{
			TheInteractionWheel.OnPause();
		}

		[UnityMessage]
		private void OnResume()
		{
			TheInteractionWheel.OnResume();
		}

		[UnityMessage]
		private void Update()
		{
			// Runs the wheel's frame logic, then lets the positioner react to a changed
			// resolution.
			TheInteractionWheel.Update();
			this.TheWheelPositionerUnityI.UpdateResolution();
		}
	}
}
