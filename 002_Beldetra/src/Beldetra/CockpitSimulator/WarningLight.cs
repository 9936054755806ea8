/*
 * Flashes a Light by sweeping its intensity between 0 and maxItensity along lightFlashingCurve,
 * one sweep per flashingTime seconds, and reverses direction after each sweep. Switching on to
 * false forces the intensity to 0, and paused freezes the light at its current intensity.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    [RequireComponent(typeof(Light))]
    public class WarningLight : MonoBehaviour
    {
        public bool on;

        public AnimationCurve lightFlashingCurve;

        public float flashingTime;

        public bool paused;
        public float maxItensity;

        Light _light;

        float _startValue;
        float _endValue;
        float _currentTime;

        private void Start()
        {
            _light = GetComponent<Light>();

            // The peak is read only here, so later edits to maxItensity have no effect;
            // _startValue starts at 0.
            _endValue = maxItensity;
        }

        private void Update()
        {
            if (paused)
            {
                return;
            }

            if (on)
            {
                if (_light)
                {
                    _currentTime += Time.deltaTime;

                    float relativeTime = _currentTime / flashingTime;

                    if (relativeTime < 1)
                    {
                        // For example, going from 0 to 2 over 0.5 s with a linear curve gives
                        // intensity 1 at 0.25 s.
                        float delta = _endValue - _startValue;

                        _light.intensity = _startValue + delta * lightFlashingCurve.Evaluate(relativeTime);
                    }
                    else
                    {
                        // At the end of a sweep the endpoints swap and the timer resets, and the
                        // intensity is not written on that frame.
                        float temp = _startValue;
                        _startValue = _endValue;
                        _endValue = temp;

                        _currentTime = 0f;
                    }
                }
            }
            else
            {
                if (_light)
                {
                    _light.intensity = 0f;
                }
            }
        }

        protected virtual void OnPause()
        {
            paused = true;
        }

        protected virtual void OnResume()
        {
            paused = false;
        }
    }
}
