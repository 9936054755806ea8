/*
 * Moves a camera look point between a default point and the halfway mark toward the rover as
 * SetLookIkToRover flips. It snaps into place on construction and then eases in Update with a 1.5
 * s SmoothDamp.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.signal.impl;

public class CameraLookTarget : View
{
	[Inject]
	public RoverMinigameSignals TheRoverSignals { get; set; }
	
	public Transform DefaultPoint;
	public Transform Rover;
	private Vector3	Target;
	
	private SignalHandler _signalHandler = new SignalHandler();
	
	[PostConstruct]
	public void OnConstruct()
	{
		_signalHandler = new SignalHandler();
		_signalHandler.AddActionToSignal<bool> ((bool rover) =>
		{
			if (rover) {
				LookAtRover();
			}
			else {
				LookAtDefault();
			}
		}, TheRoverSignals.SetLookIkToRover);
		LookAtDefault();
		//Don't lerp from default position on enable
		transform.position = Target;
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (_signalHandler != null) {
			_signalHandler.RemoveAll();
		}
	}
	
	private void LookAtDefault()
	{
		Target = DefaultPoint.position;
	}	
	
	private void LookAtRover()
	{	
		// The midpoint is computed once: a default of (0,0,0) and a rover at (4,0,2) give (2,0,1),
		// and later rover motion is not followed.
		Target = DefaultPoint.position - (DefaultPoint.position - Rover.position) / 2;
	}
	
	private Vector3 velocity;
	void Update()
	{
		transform.position = Vector3.SmoothDamp(transform.position, Target, ref velocity, 1.5f);
	}
}
