/*
 * Declares four groups of animator state signals, one class per animator, and each implements
 * ISignalsGroup in the same way. Every public field pairs a dotted layer-and-state path with an
 * integer. GetStateList reads those fields at call time into a new list, in declaration order. The
 * groups share no state, though two of them declare the same idle entry with the same path and
 * number.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class OS95ACAnimatorSignals: ISignalsGroup
{
public SignalStateMachineState BaseLayer_Os95Idle = new SignalStateMachineState("Base Layer.os95_idle", -1796518961);
public SignalStateMachineState BaseLayer_Os95Error = new SignalStateMachineState("Base Layer.os95_error", 999508037);
public SignalStateMachineState BaseLayer_OsInternet = new SignalStateMachineState("Base Layer.os_internet", -1106724685);
public SignalStateMachineState BaseLayer_Os95Copying = new SignalStateMachineState("Base Layer.os95_copying", 1596054161);
public SignalStateMachineState BaseLayer_Os95Copied = new SignalStateMachineState("Base Layer.os95_copied", 2071915546);
	/// <summary>
	/// A new list is built on each call, so callers can add or remove entries without changing the
	/// fields. Because the fields are public and not readonly, reassigning one changes what later
	/// calls return.
	/// </summary>
	public List<SignalStateMachineState> GetStateList()
	{
		var signals = new List<SignalStateMachineState>();
		signals.Add(BaseLayer_Os95Idle);
		signals.Add(BaseLayer_Os95Error);
		signals.Add(BaseLayer_OsInternet);
		signals.Add(BaseLayer_Os95Copying);
		signals.Add(BaseLayer_Os95Copied);
		return signals;
	}
}

public class OfficeChairACAnimatorSignals: ISignalsGroup
{
/// <summary>
/// This path uses a capitalized "Idle" and has a different number from the lowercase "idle" entries
/// below, so the two spellings are separate entries.
/// </summary>
public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);
public SignalStateMachineState BaseLayer_Salute = new SignalStateMachineState("Base Layer.Salute", -906436511);
public SignalStateMachineState BaseLayer_Newspaper = new SignalStateMachineState("Base Layer.Newspaper", -1180981298);
	public List<SignalStateMachineState> GetStateList()
	{
		var signals = new List<SignalStateMachineState>();
		signals.Add(BaseLayer_Idle);
		signals.Add(BaseLayer_Salute);
		signals.Add(BaseLayer_Newspaper);
		return signals;
	}
}

public class ParkGateACAnimatorSignals: ISignalsGroup
{
public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);
public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.open", -1928341002);
public SignalStateMachineState BaseLayer_Opened = new SignalStateMachineState("Base Layer.opened", -1369077480);
	public List<SignalStateMachineState> GetStateList()
	{
		var signals = new List<SignalStateMachineState>();
		signals.Add(BaseLayer_Idle);
		signals.Add(BaseLayer_Open);
		signals.Add(BaseLayer_Opened);
		return signals;
	}
}

public class PierreAnimatorSignals: ISignalsGroup
{
/// <summary>
/// Repeats the park gate's idle entry exactly, with the same path and the same number.
/// </summary>
public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);
	public List<SignalStateMachineState> GetStateList()
	{
		var signals = new List<SignalStateMachineState>();
		signals.Add(BaseLayer_Idle);
		return signals;
	}
}
