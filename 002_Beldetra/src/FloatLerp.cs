/*
 * Stateful interpolation from an initial to a target value over a fixed duration, with optional
 * easing by an animation curve.
 */
using UnityEngine;

public class FloatLerp
{
    readonly float _initalValue;
    readonly float _targetValue;
    readonly float _maxTime;
    float _time;

    readonly AnimationCurve _animationCurve;

    public FloatLerp(float inital, float target, float maxTime) : this(inital, target, maxTime, null)
    {
    }

    public FloatLerp(float inital, float target, float maxTime, AnimationCurve curve)
    {
        _initalValue = inital;
        _targetValue = target;
        _maxTime = maxTime;
        _time = 0.0f;
        _animationCurve = curve;
    }

    /// <summary>
    /// Each call advances the internal clock, so it should be called once per step. Example: 0 to
    /// 10 over 2 seconds; calls with 0.5 and then 0.5 give 2.5, then 5.
    /// </summary>
    public float GetValue(float deltaTime)
    {
        _time += deltaTime;
        var percentage = Mathf.Clamp(_time / _maxTime, 0.0f, 1.0f);

        if (_animationCurve != null)
        {
            percentage = _animationCurve.Evaluate(percentage);
        }

        // Once progress reaches 1, the exact target is returned, so it is never off by float
        // rounding.
        var value = percentage < 1 
            ? Mathf.Lerp(_initalValue, _targetValue, percentage) 
            : _targetValue;
        return value;
    }
}
