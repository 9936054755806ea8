/*
 * Declares seven base-layer states for one animator, running from sink and take through
 * compressor, blowup and blownup to idleBig. GetStateList returns them in declaration order as a
 * new list on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class RubberGloveACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Sink = new SignalStateMachineState("Base Layer.sink", 396985450 );
	public SignalStateMachineState BaseLayer_Take = new SignalStateMachineState("Base Layer.take", 513946665 );
	/// <summary>
	/// The lowercase idle path has the same integer here as in the other groups that declare it. It
	/// stays distinct from idleBig, whose path and integer differ.
	/// </summary>
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345 );
	public SignalStateMachineState BaseLayer_Compressor = new SignalStateMachineState("Base Layer.compressor", -1370970634 );
	public SignalStateMachineState BaseLayer_Blowup = new SignalStateMachineState("Base Layer.blowup", -1682350350 );
	public SignalStateMachineState BaseLayer_Blownup = new SignalStateMachineState("Base Layer.blownup", -1138029557 );
	public SignalStateMachineState BaseLayer_IdleBig = new SignalStateMachineState("Base Layer.idleBig", -1153673146 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Sink );
		ret.Add( BaseLayer_Take );
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_Compressor );
		ret.Add( BaseLayer_Blowup );
		ret.Add( BaseLayer_Blownup );
		ret.Add( BaseLayer_IdleBig );
		return ret;
	}
}
