/*
 * Moves a look-at point smoothly between the Aled and Rover transforms as the SetLookIkToRover
 * signal flips. It starts snapped onto Aled, and Update eases toward the current target with
 * SmoothDamp.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.signal.impl;

public class CELookAtTarget : View
{
	[Inject]
	public RoverMinigameSignals TheRoverSignals { get; set; }
	
	public Transform Aled;
	public Transform Rover;
	private Transform	Target;
	private Transform NextTarget;
	
	public float Speed;
	public float Delay;
	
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
				LookAtAled();
			}
		}, TheRoverSignals.SetLookIkToRover);
		LookAtAled();
		Target = NextTarget;
		//Don't lerp from default position on enable
		transform.position = Target.position;
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (_signalHandler != null) {
			_signalHandler.RemoveAll();
		}
	}
	
	private void LookAtAled()
	{
		NextTarget = Aled;
	}	
	
	/// <summary>
	/// The rover is taken at once, while a switch back to Aled only takes effect at the next Delay
	/// tick in Update.
	/// </summary>
	private void LookAtRover()
	{	
		Target = Rover;
		NextTarget = Rover;
	}
	
	private Vector3 velocity;
	
	float time;
	void Update()	
	{
		time += Time.deltaTime;
		if (NextTarget != null && time > Delay) {
			time = 0f;

			Target = NextTarget;
		}
		
		if (Target != null) {
			// Speed is SmoothDamp's smooth time, so a larger value moves more slowly.
			transform.position = Vector3.SmoothDamp (transform.position, Target.position, ref velocity, Speed);
		}
	}
	
}
