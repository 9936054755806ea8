/*
 * Signal hub for the ending scene. It extends InputSignals with scene events such as track
 * changes, playback position, salute, flag hoisting and rewind or fast forward.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.signal.impl;
using Assets.Beldetra.IoC;
using Calratec.InputManager;

public class EndingSceneSignals : InputSignals {
	public Signal TakeOutIpod = new Signal();
	public Signal Start = new Signal();
	public Signal AnthemFound = new Signal();
	public Signal<float> UpdateTrackPosition = new Signal<float>();
	/// <summary>
	/// The field is typed Signal&lt;IpodTrack&gt;, but it holds a SetCienamaZone&lt;IpodTrack&gt;,
	/// so dispatches go through that subclass.
	/// </summary>
	public Signal<IpodTrack> NewTrack = new SetCienamaZone<IpodTrack>();

	public Signal SaluteEnd = new Signal();

	public Signal HoistFlag = new Signal();

	public Signal FastForward = new Signal();
	public Signal Rewind = new Signal();

	public TwoAxisSignal VirtualJoystickMovement = new TwoAxisSignal();
}
