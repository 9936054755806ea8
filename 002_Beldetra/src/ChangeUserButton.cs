/*
 * A title-screen button view that reacts to the ChangeUserProfile signal. It always plays a short
 * press animation, and it asks the user handler for a sign-in only while the menu is enabled. The
 * EnableMenu and DisableMenu signals toggle that state. Press shrinks the image to 80% in x and y
 * at once. A coroutine waits 0.05 s and then starts a 0.05 s lerp, driven by Update, back to the
 * size captured in OnAwake.
 */
using Calratec;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine;

public class ChangeUserButton : View
{
	[Inject]
	public GameSignals GameSignals { get; set; }

	[Inject]
	public UserHandler UserHandler { get; set; }

	[Inject]
	public TitleScreenSignals TitleScreenSignals { get; set; }

	public RectTransform ButtonImage;

	private bool _enabled;

	[PostConstruct]
	public void OnConstruct()
	{
		// This releases any locked session user so a new one can be chosen. In XboxUserHandler it
		// resets SessionUserId to -1.
		UserHandler.UnlockCurrentUser();
		GameSignals.ChangeUserProfile.AddListener(RequestUserChange);
		TitleScreenSignals.EnableMenu.AddListener(EnableButton);
		TitleScreenSignals.DisableMenu.AddListener(DisableButton);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.ChangeUserProfile.RemoveListener(RequestUserChange);
		TitleScreenSignals.EnableMenu.RemoveListener(EnableButton);
		TitleScreenSignals.DisableMenu.RemoveListener(DisableButton);
	}

	private void EnableButton()
	{
		_enabled = true;
	}

	private void DisableButton()
	{
		_enabled = false;
	}

	private void RequestUserChange()
	{
		Press();

		// Press runs first, so the button animates even while the menu is disabled.
		if (_enabled)
		{
			Debug.Log("Request User Change");
			UserHandler.RequestSignIn();
		}
	}

	private Vector3 normalSize;
	private Vector3 pressedSize;
	private Vector3 TargetSize;
	private Vector3 StartSize;
	private float currentTime;
	/// <summary>
	/// This is the length, in seconds, of the scale lerp back to normal size.
	/// </summary>
	private float MaxLerpTime = 0.05f;

	protected override void OnAwake()
	{
		normalSize = ButtonImage.localScale;
		pressedSize = new Vector3(ButtonImage.localScale.x * 0.8f, ButtonImage.localScale.y * 0.8f, ButtonImage.localScale.z);
		TargetSize = normalSize;
	}

	public void Press()
	{
		// Unity refuses to start coroutines on inactive objects, so the press is skipped there
		// entirely.
		if (isActiveAndEnabled)
		{
			// This cancels a pending reset, so repeated presses restart the 0.05 s delay.
			StopAllCoroutines();
			GoToPressed();
			StartCoroutine(ResetAfterDelay());
		}
	}

	private IEnumerator ResetAfterDelay()
	{
		yield return new WaitForSeconds(0.05f);

		GoToNormal();
	}

	public void GoToNormal()
	{
		StartSize = ButtonImage.localScale;
		TargetSize = normalSize;
		currentTime = 0f;
	}

	public void GoToPressed()
	{
		StartSize = ButtonImage.localScale;
		TargetSize = pressedSize;
		// The scale is snapped here, so Update sees it already at TargetSize and does nothing
		// until GoToNormal runs.
		ButtonImage.localScale = pressedSize;
	}

	private void Update()
	{
		if (ButtonImage.localScale != TargetSize)
		{
			currentTime += Time.deltaTime;

			// With a deltaTime of 0.02, fullLerp goes 0.4, then 0.8, then 1.2, and on that third
			// frame the scale snaps to TargetSize.
			var fullLerp = currentTime / MaxLerpTime;

			if (fullLerp < 1)
			{
				ButtonImage.localScale = Vector3.Lerp(StartSize, TargetSize, fullLerp);
			}
			else
			{
				ButtonImage.localScale = TargetSize;
			}
		}
	}
}
