/*
 * Scales a UI element to one of two configured sizes according to the saved large-icons option,
 * and rescales whenever the mobile preferences change.
 */
using Beldetra.Options;
using strange.extensions.mediation.impl;
using UnityEngine;

[ RequireComponent( typeof ( RectTransform ) ) ]
public class IconScale : View
{
    [Inject]
    public OptionsSaveFile SaveFile { get; set; }

    public Vector3 LargeScale;
    public Vector3 SmallScale;

    private RectTransform _rectTransform;

    protected override void OnStart()
    {
        _rectTransform = GetComponent<RectTransform>();
        // The RectTransform is cached before subscribing and applying the scale, because SetScale
        // uses it.
        SaveFile.MobilePrefsChanged.AddListener(SetScale);
        SetScale();
    }

    protected override void OnDestroy()
    {
        // SaveFile is null if injection never happened, so unsubscribing is skipped in that case.
        if (SaveFile != null)
        {
            SaveFile.MobilePrefsChanged.RemoveListener(SetScale);
        }
        base.OnDestroy();
    }

    void SetScale()
    {
        // Any value other than On, including Off, gives the small scale.
        if (SaveFile.mobileOptions.LargeIcons == Toggle.On)
        {
            _rectTransform.localScale = LargeScale;
        }
        else
        {
            _rectTransform.localScale = SmallScale;
        }
    }
}
