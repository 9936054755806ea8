/*
 * Marker components tag the bike's foot and hand pivots and its pedals. BikeWheel subscribes to
 * the bicycle speed signal after injection, spins its transform each time a speed arrives, and
 * drops the subscription when destroyed.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;

public class BikeRightFootPivot : Id {
}

public class BikeRightHandPivot : Id {
}

public class BikeWheel : Id {

	[Inject]
	public BicycleSignals TheBicycleSignals { get; set; }

	SignalHandler theSignalHandler;

	[Range(0.0f,240.0f)]
	public float SpeedMulti;

    [PostConstruct]
    public void OnInit() {
		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal<float>(Rotate, TheBicycleSignals.SetSpeed);
    }

	protected override void OnDestroy() {
		base.OnDestroy();

		if(theSignalHandler != null) {
			theSignalHandler.RemoveAll();
		}
	}

    /// <summary>
    /// Turns about local X by amount × SpeedMulti × frame time degrees. For example, speed 1 with
    /// SpeedMulti 120 at 60 fps gives 2 degrees per call.
    /// </summary>
    public void Rotate(float amount) {
		this.transform.Rotate (Vector3.right, amount * SpeedMulti * Time.deltaTime);
	}
}

public class LeftBikePeddle : Id {
}

public class RightBikePeddle : Id {
}
