/*
 * Grows the pouch to 1.2 times its size while the pointer is over it and eases it back to normal
 * size otherwise. The MouseOver signal only sets a flag, and Update clears that flag after every
 * frame, so the pouch stays enlarged only while the signal keeps arriving every frame.
 */
using Calratec.InputTest;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class InventoryPouch : View
{
    [Inject]
    public InventorySignals InventorySignals { get; set; }

    private const float MaxScale = 1.2f;

    private RectTransform _rectTransform;
    private bool _mouseOver;
    private Vector3 _dampVelocity = new Vector3();
    private float _dampTime = 0.05f;

    [PostConstruct]
    public void OnConstruct()
    {
        InventorySignals.MouseOver.AddListener(OnMouseOver);
        _rectTransform = GetComponent<RectTransform>();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        InventorySignals.MouseOver.RemoveListener(OnMouseOver);
    }

    private void OnMouseOver()
    {
        _mouseOver = true;
    }

    private void Update()
    {
        var targetScale = Vector3.one;

        if (_mouseOver)
        {
            targetScale *= MaxScale;
        }

        // SmoothDamp moves the scale toward the target over about 0.05 seconds, keeping its
        // velocity in _dampVelocity from frame to frame.
        _rectTransform.localScale = Vector3.SmoothDamp(
            _rectTransform.localScale, 
            targetScale,
            ref _dampVelocity,
            _dampTime);

        if (_mouseOver)
        {
            _mouseOver = false;
        }
    }
}
