/*
 * A virtual stick that shuts itself off once the rover minigame has ended. From then on, each
 * OnUpdate hides its canvas group and disables it, and Enable refuses to turn it back on.
 */
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using UnityEngine;


public class RoverVirtualStickView : VirtualStickView
{
	[Inject]
	public RoverMinigameManager TheRoverMinigameManager { get; set; }
	
	private CanvasGroup _localCanvas;
	
	private CanvasGroup LocalCanvas
	{
		get {
			// The CanvasGroup is fetched on first use and then cached.
			if (_localCanvas == null) {				
				_localCanvas = GetComponent<CanvasGroup>();
			}
			return _localCanvas;
		}
	}
	
	public override void OnUpdate() {
		base.OnUpdate();

		if (TheRoverMinigameManager.HasMinigameEnded) {
			LocalCanvas.alpha = 0f;
			if (_enabled)
				Disable();
		}
	}

	private void OnMinigameEnd() {
	}

	public override void Enable(PointerEventArgs args = null) {
		if (TheRoverMinigameManager.HasMinigameEnded) {
			return;
		}
		base.Enable(args);
	}
}
