/*
 * Hosts the inventory Animator and drives it through the injected driver. It builds a
 * Mecanim-backed state machine with Idle as the start state and six more states. The machine is
 * ticked in Update and LateUpdate. Its four public signals are dispatched by those states and
 * forwarded by the mediator. The public methods are the model's notify handlers, and each one maps
 * to one driver call.
 */
using Prime31.StateKit;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
	public class InventoryAnimatorView : View
	{
		public Animator TheAnimator;

		[Inject]
		public InventoryAnimatorDriver TheAnimatorDriver { get; set; }

		private DynamicMecanimStateMachine<InventoryAnimatorView> _stateMachine;

		public Signal TheHasClosedSignal = new Signal();
		public Signal TheHasOpenedSignal = new Signal();
		public Signal TheReorderInventoryNotify = new Signal();
		public Signal TheRescaleIconsNotify = new Signal();

		protected override void OnStart()
		{
			Start();

			// The state machine is built only after the start logic, so it does not exist before
			// OnStart runs.
			initMecanimStateMachine();
		}

		#region initialization

		private void Update()
		{
			// Relies on _stateMachine having been built in OnStart.
			_stateMachine.Update(Time.deltaTime);
		}

		private void LateUpdate()
		{
			_stateMachine.lateUpdate(Time.deltaTime);
		}

		private void initMecanimStateMachine()
		{
			// The driver must be bound to this Animator before any state or notify handler uses
			// it.
			TheAnimatorDriver.Init(TheAnimator);

			// IdleState is passed as the initial state and each other state is added by instance.
			_stateMachine = new DynamicMecanimStateMachine<InventoryAnimatorView>(TheAnimator, this, new IdleState());
			_stateMachine.AddState(new OpenMothState());
			_stateMachine.AddState(new OpenNothingState());
			_stateMachine.AddState(new OpenIdleState());
			_stateMachine.AddState(new EquipState());
			_stateMachine.AddState(new UseState());
			_stateMachine.AddState(new PopActiveItemState());
		}

		#endregion

		#region animation controls

		public void OpenMoth()
		{
			TheAnimatorDriver.DipToOpenMoth();
		}

		public void OpenNothing()
		{
			TheAnimatorDriver.DipToOpenNothing();
		}

		public void OpenNormal()
		{
			TheAnimatorDriver.DipToOpenNormal();
		}

		public void CloseNormal()
		{
			TheAnimatorDriver.DipToClose();
		}

		public void CloseAndEquip()
		{
			TheAnimatorDriver.DipToCloseWithEquip();
		}

		public void UseActiveItem()
		{
			TheAnimatorDriver.DipToUse();
		}

		public void PopActiveItem()
		{
			TheAnimatorDriver.AutoPopActiveItem();
		}

		public void SetSelection(int selection)
		{
			// The model uses -1 for no selection and 0-based slots, so the shift gives 0 for none;
			// for example slot 0 becomes animator value 1.
			TheAnimatorDriver.Selection = selection + 1;
		}

		#endregion
	}
}
