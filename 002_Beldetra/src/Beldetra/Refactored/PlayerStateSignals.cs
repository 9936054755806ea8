/*
 * Creates one SignalStateMachineState per player state, each from its PlayerState name and a
 * number, plus a name-only Resting state. The constructor then gathers every state except Resting
 * into StateList. PlayerStateMachine hands that list to its base machine and scans it to forward
 * resting events.
 */
namespace Beldetra.Refactored
{
	using System.Collections.Generic;
	using Calratec.Signals;

	/// <summary>
	/// Holds the main player character's state signals
	/// </summary>
	public class PlayerStateSignals
	{
		/// <summary>
		/// The numbers given to the states in StateList run from 0 to 20, with none repeated.
		/// </summary>
		public SignalStateMachineState AutoMove = new SignalStateMachineState(PlayerState.AutoMove.ToString(), 3);

		public SignalStateMachineState AutoPosition = new SignalStateMachineState(PlayerState.AutoPosition.ToString(), 8);

		public SignalStateMachineState Bicycle = new SignalStateMachineState(PlayerState.Bicycle.ToString(), 10);

		public SignalStateMachineState BlockingInteractionWheelAndInventory = new SignalStateMachineState(PlayerState.BlockingInteractionWheelAndInventory.ToString(), 2);

		public SignalStateMachineState ClawMachine = new SignalStateMachineState(PlayerState.ClawMachine.ToString(), 9);

		public SignalStateMachineState Cockpit = new SignalStateMachineState(PlayerState.Cockpit.ToString(), 1);

		public SignalStateMachineState Fridge = new SignalStateMachineState(PlayerState.Fridge.ToString(), 7);

		public SignalStateMachineState Map = new SignalStateMachineState(PlayerState.Map.ToString(), 4);

		public SignalStateMachineState Normal = new SignalStateMachineState(PlayerState.Normal.ToString(), 0);

		/// <summary>
		/// Resting gets no number and is kept out of StateList. It is dispatched only when
		/// PlayerStateMachine forwards the events of the resting states.
		/// </summary>
		public SignalStateMachineState Resting = new SignalStateMachineState("Resting");

		public SignalStateMachineState SofaSitting = new SignalStateMachineState(PlayerState.SofaSitting.ToString(), 5);

		/// <summary>
		/// Holds 21 states. A state must be added here to reach both the base machine and the
		/// resting check.
		/// </summary>
		public List<SignalStateMachineState> StateList = new List<SignalStateMachineState>();

		public SignalStateMachineState Treadmill = new SignalStateMachineState(PlayerState.Treadmill.ToString(), 6);

		public SignalStateMachineState Trip = new SignalStateMachineState(PlayerState.Trip.ToString(), 11);

		public SignalStateMachineState Hatch = new SignalStateMachineState(PlayerState.Hatch.ToString(), 12);

		public SignalStateMachineState HatchLadder = new SignalStateMachineState(PlayerState.HatchLadder.ToString(), 13);

		public SignalStateMachineState HatchLadderNoCam = new SignalStateMachineState(PlayerState.HatchLadderNoCam.ToString(), 14);

		public SignalStateMachineState TubemanCam = new SignalStateMachineState(PlayerState.TubemanCam.ToString(), 17);

		public SignalStateMachineState KittyCam = new SignalStateMachineState(PlayerState.KittyCam.ToString(), 15);

		public SignalStateMachineState ParkGatecCam = new SignalStateMachineState(PlayerState.ParkGateCam.ToString(), 16);
		
		public SignalStateMachineState SupplyCrate = new SignalStateMachineState(PlayerState.SupplyCrate.ToString(), 18);
		
		public SignalStateMachineState LandingZoneRock = new SignalStateMachineState(PlayerState.LandingZoneRock.ToString(), 19);
		
		public SignalStateMachineState NomansLandRock = new SignalStateMachineState(PlayerState.NomansLandRock.ToString(), 20);

		/// <summary>
		/// Field initialisers run before the constructor body, so every state already exists when
		/// it is added to the list.
		/// </summary>
		public PlayerStateSignals()
		{
			// Insertion order is the order PlayerStateMachine.OnConstruct walks. TubemanCam is
			// added last even though its number is 17.
			this.StateList.Add(this.Normal);
			this.StateList.Add(this.Cockpit);
			this.StateList.Add(this.BlockingInteractionWheelAndInventory);
			this.StateList.Add(this.AutoMove);
			this.StateList.Add(this.Map);
			this.StateList.Add(this.SofaSitting);
			this.StateList.Add(this.Treadmill);
			this.StateList.Add(this.Fridge);
			this.StateList.Add(this.AutoPosition);
			this.StateList.Add(this.ClawMachine);
			this.StateList.Add(this.Bicycle);
			this.StateList.Add(this.Trip);
			this.StateList.Add(this.Hatch);
			this.StateList.Add(this.HatchLadder);
			this.StateList.Add(this.HatchLadderNoCam);
			this.StateList.Add(this.KittyCam);
			this.StateList.Add(this.ParkGatecCam);
			this.StateList.Add(this.SupplyCrate);
			this.StateList.Add(this.LandingZoneRock);
			this.StateList.Add(this.NomansLandRock);
			this.StateList.Add(this.TubemanCam);
		}
	}
}
