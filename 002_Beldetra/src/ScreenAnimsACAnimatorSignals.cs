/*
 * Collects fourteen base-layer states of one animator as path-and-integer fields: a radar, four
 * consoles, windies, good and bad variants of three fps displays, and an ElectricBolt.
 * GetStateList returns them all in declaration order in a new list on each call, so index 0 is
 * radar and index 13 is ElectricBolt.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class ScreenAnimsACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Radar = new SignalStateMachineState("Base Layer.radar", -824855972 );
	public SignalStateMachineState BaseLayer_Console1 = new SignalStateMachineState("Base Layer.console1", 1272081371 );
	public SignalStateMachineState BaseLayer_Console2 = new SignalStateMachineState("Base Layer.console2", -757384607 );
	public SignalStateMachineState BaseLayer_Console3 = new SignalStateMachineState("Base Layer.console3", -1512305929 );
	public SignalStateMachineState BaseLayer_Console4 = new SignalStateMachineState("Base Layer.console4", 1001955156 );
	public SignalStateMachineState BaseLayer_Windies = new SignalStateMachineState("Base Layer.windies", 1883810430 );
	/// <summary>
	/// The fps states come in good and bad pairs for 3d, text and side. Each member of a pair is
	/// its own path and integer, so adding a variant means a new field plus an Add in GetStateList.
	/// </summary>
	public SignalStateMachineState BaseLayer_Fps3dGood = new SignalStateMachineState("Base Layer.fps_3d_good", 571279815 );
	public SignalStateMachineState BaseLayer_Fps3dBad = new SignalStateMachineState("Base Layer.fps_3d_bad", 267335705 );
	public SignalStateMachineState BaseLayer_FpsTextGood = new SignalStateMachineState("Base Layer.fps_text_good", -2050654967 );
	public SignalStateMachineState BaseLayer_FpsTextBad = new SignalStateMachineState("Base Layer.fps_text_bad", -1598187523 );
	public SignalStateMachineState BaseLayer_FpsSideGood = new SignalStateMachineState("Base Layer.fps_side_good", -553704949 );
	public SignalStateMachineState BaseLayer_FpsSideBad = new SignalStateMachineState("Base Layer.fps_side_bad", 1145866306 );
	/// <summary>
	/// A third side state beyond the good and bad pair, and the only path here ending in _loop.
	/// </summary>
	public SignalStateMachineState BaseLayer_FpsSideBadLoop = new SignalStateMachineState("Base Layer.fps_side_bad_loop", 456197805 );
	public SignalStateMachineState BaseLayer_ElectricBolt = new SignalStateMachineState("Base Layer.ElectricBolt", 868892740 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Radar );
		ret.Add( BaseLayer_Console1 );
		ret.Add( BaseLayer_Console2 );
		ret.Add( BaseLayer_Console3 );
		ret.Add( BaseLayer_Console4 );
		ret.Add( BaseLayer_Windies );
		ret.Add( BaseLayer_Fps3dGood );
		ret.Add( BaseLayer_Fps3dBad );
		ret.Add( BaseLayer_FpsTextGood );
		ret.Add( BaseLayer_FpsTextBad );
		ret.Add( BaseLayer_FpsSideGood );
		ret.Add( BaseLayer_FpsSideBad );
		ret.Add( BaseLayer_FpsSideBadLoop );
		ret.Add( BaseLayer_ElectricBolt );
		return ret;
	}
}
