/*
 * Animates the button's local position. Press moves it from where it is to LocalPressedPosition
 * over 0.08 seconds, shaped by inCurve. When the curve reaches 1, the two positions swap and
 * outCurve moves the button back over 0.3 seconds. Update stops moving the button once the current
 * curve returns 1 or more.
 */
using UnityEngine;

public class StopSwitchButton : MonoBehaviour
{
    private bool _returnWhenDone = false;

    /// <summary>
    /// This is a localPosition
    /// </summary>
    public Vector3 LocalPressedPosition;
    public AnimationCurve inCurve;
    public AnimationCurve outCurve;
    private Vector3 _initalLerpPosition;
    private Vector3 _targetLerpPosition;
    private const float _lerpInTime = 0.08f;
    private const float _lerpOutTime = 0.3f;
    /// <summary>
    /// Starting at the full out time means outCurve is read at 1 before any press.
    /// </summary>
    private float _time = _lerpOutTime;
    public void Press()
    {
        _returnWhenDone = true;
        _initalLerpPosition = transform.localPosition;
        _targetLerpPosition = LocalPressedPosition;
        _time = 0;
    }

    void Update()
    {
        float percent = 1;
        if(_returnWhenDone)
        {
            // For example, at _time 0.04 inCurve is read at 0.5 of the press.
            percent = inCurve.Evaluate(_time / _lerpInTime);
        }
        else
        {
            percent = outCurve.Evaluate(_time / _lerpOutTime);
        }
            
        if(percent < 1)
        {
            _time += Time.deltaTime;
            transform.localPosition = Vector3.Lerp(_initalLerpPosition, _targetLerpPosition, percent);
        }
        else
        {
            if(_returnWhenDone)
            {
                _returnWhenDone = false;
                // Swaps the ends so that the same lerp now runs back to the start position.
                _targetLerpPosition = _initalLerpPosition;
                _initalLerpPosition = transform.localPosition;
                _time = 0;
            }
        }
    }
}
