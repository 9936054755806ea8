/*
 * Animates the scale of a UI button image. Press shrinks it to 0.8 and springs it back after 0.05
 * s, Show grows it from zero, and Hide shrinks it to zero. Update lerps localScale from StartSize
 * to TargetSize over MaxLerpTime and deactivates the game object once the scale has reached zero.
 * InventoryAButton starts hidden at zero scale; InventoryYButton presses itself each time the
 * inventory TryToOpen signal fires.
 */
using System.Collections;
using System.Collections.Generic;
using Calratec;
using Beldetra.Common;
using strange.extensions.mediation.impl;
using Beldetra.Story;
using Calratec.InputTest;
using UnityEngine;
using UnityEngine.UI;

public class InventoryButton : View
{
    public RectTransform ButtonImage;

    Vector3 normalSize = Vector3.one;
    protected Vector3 TargetSize;
    Vector3 pressedSize = new Vector3(0.8f, 0.8f, 1f);
    protected Vector3 StartSize;
    float currentTime;

    /// <summary>
    /// Length of the current lerp in seconds: 0.05 for press and release, 0.15 for show and hide;
    /// each transition method sets it again.
    /// </summary>
    float MaxLerpTime = 0.05f;
    protected override void OnAwake()
    {

        StartSize = normalSize;
        TargetSize = StartSize;
        ButtonImage.localScale = StartSize;

    }

    public void Press()
    {
        if (isActiveAndEnabled)
        {
            // Cancels any pending reset, so rapid presses restart the 0.05 s timer instead of
            // stacking several resets.
            StopAllCoroutines();
            GoToPressed();
            StartCoroutine(ResetAfterDelay());
        }
    }
    IEnumerator ResetAfterDelay()
    {
        yield return new WaitForSeconds(MaxLerpTime);
        GoToNormal();

    }

    public void GoToNormal()
    {
        MaxLerpTime = 0.05f;
        currentTime = 0;
        StartSize = ButtonImage.localScale;
        TargetSize = normalSize;
    }

    public void GoToPressed()
    {
        MaxLerpTime = 0.05f;
        currentTime = 0;
        StartSize = ButtonImage.localScale;
        TargetSize = pressedSize;
    }


    public void Show()
    {

        // Scale is forced to zero before activation, so the grow always starts from nothing even
        // if a Hide was half done.
        StartSize = Vector3.zero;
        ButtonImage.localScale = StartSize;
        gameObject.SetActive(true);
        StartSize = ButtonImage.localScale;
        TargetSize = normalSize;
        MaxLerpTime = 0.15f;
        currentTime = 0;
    }

    public void Hide()
    {
        StartSize = ButtonImage.localScale;
        TargetSize = Vector3.zero;
        MaxLerpTime = 0.15f;
        currentTime = 0;
    }


    private void Update()
    {

        if (ButtonImage.localScale != TargetSize)
        {
            currentTime += Time.deltaTime;
            // Example: Hide from scale 1 with MaxLerpTime 0.15 gives lerpTime 0.5 after 0.075 s
            // and a scale of 0.5; once lerpTime reaches 1 the scale is set exactly to the target,
            // so the != check stops further steps.
            float lerpTime = currentTime / MaxLerpTime;
            if (lerpTime < 1)
            {
                ButtonImage.localScale = Vector3.Lerp(StartSize, TargetSize, lerpTime);
            }
            else
            {

                ButtonImage.localScale = TargetSize;
            }

        }
        else if (ButtonImage.localScale.magnitude < Mathf.Epsilon)
        {
            // Reached only when the scale has reached a zero target, after Hide or the A button's
            // zero start; an inactive object gets no Update calls until Show activates it.
            gameObject.SetActive(false);
        }


    }
}

namespace Beldetra.Tutorial
{
    public class InventoryAButton : InventoryButton
    {
        protected override void OnAwake()
        {
            // Starting at zero scale means the first Update finds the scale already at its zero
            // target and deactivates the button until Show is called.
            StartSize = Vector3.zero;
            TargetSize = StartSize;
            ButtonImage.localScale = StartSize;

        }


    }
}

public class InventoryYButton : InventoryButton
{

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }

    private SignalHandler _theSignalHandler { get; set; }
    [PostConstruct]
    public void OnConstruct()
    {
        _theSignalHandler = new SignalHandler();
        // Each TryToOpen signal plays the press animation, as long as the button is active and
        // enabled.
        _theSignalHandler.AddActionToSignal(() =>
        {
            Press();

        }, TheInventorySignals.TryToOpen);
    }

    protected override void OnDestroy()
    {
        // Removes the TryToOpen subscription as well as the base cleanup, so a destroyed button no
        // longer receives presses.
        base.OnDestroy();
        if (_theSignalHandler != null)
        {
            _theSignalHandler.RemoveAll();
        }
    }
}
