/*
 * Toggle switch on the console. A press drops the highlight and sends the hand to the pivot,
 * passing InPosition as the callback. InPosition plays the click, flips the state, sets the light
 * and the lever angle, and runs the on or off action. Pause and resume hold and continue a playing
 * sound.
 */
using UnityEngine;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
	[RequireComponent(typeof(AudioSource))]
	public class Switch : ConsoleInputAbstract
	{
		public Transform pivot;
		public ButtonActionAbstract OnAction;
		public ButtonActionAbstract OffAction;
		public GameObject light;
		public Transform SwitchObj;
		public float onRotation;
		public float offRotation;
		public bool on = true;

		bool audioPaused = false;
		AudioSource audioSource;

		public AudioClip switchUp;
		public AudioClip switchDown;

		protected override void OnStart ()
		{
			base.OnStart ();
			audioSource = GetComponent<AudioSource> ();
		}

		public override void OnInteract (HandMovement Hand)
		{
			base.OnInteract (Hand);
			Unhighlight ();
			Hand.MoveToSwitch (pivot, InPosition, this);
			
		}

		public virtual void InPosition ()
		{
			audioSource.volume = AudioManager.Instance.soundEffectVolume;
			// Pitch varies by up to 10% either way; the clip follows the state before flipping, so
			// a switch that is on plays switchDown.
			audioSource.pitch = Random.Range (0.9f, 1.1f);
			if (on) {
				audioSource.PlayOneShot (switchDown);
			} else {
				audioSource.PlayOneShot (switchUp);
			}

			// Once the minigame is over, the click still plays but the switch no longer changes.
			if (miniGameOver) {
				return;
			}
			on = !on;
			if (light)
				light.SetActive (on);		
			if (on) {
				// Only the x angle is set; y and z keep the object's current Euler angles.
				Vector3 eulerAngles = new Vector3 (onRotation, SwitchObj.eulerAngles.y, SwitchObj.eulerAngles.z);
				SwitchObj.rotation = Quaternion.Euler (eulerAngles);
				if (OnAction != null)
					OnAction.PerformAction ();
			} else {
				Vector3 eulerAngles = new Vector3 (offRotation, SwitchObj.eulerAngles.y, SwitchObj.eulerAngles.z);
				SwitchObj.rotation = Quaternion.Euler (eulerAngles);
				if (OffAction != null)
					OffAction.PerformAction ();
			}
		}

		public override void Move (Vector2 joypad)
		{

		}

		public override void OnStopInteract (HandMovement Hand)
		{
			
		}

		protected virtual void OnPause() {
			if (audioSource.isPlaying) {
				audioSource.Pause ();
				audioPaused = true;
			}
		}

		protected virtual void OnResume() {
			// Only audio that OnPause stopped is restarted.
			if (audioPaused) {
				audioSource.Play ();
				audioPaused = false;
			}
		}
	}
}
