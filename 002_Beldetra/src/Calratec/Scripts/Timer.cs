using UnityEngine;

namespace Calratec.Scripts
{
    /// <summary>
    /// Counts time up to a duration: Update adds a frame's time (Time.deltaTime unless given) and
    /// isComplete is true once the duration is reached, until Reset starts again. Made with a min
    /// and a max, each Reset picks the duration at random between them.
    /// </summary>
    public class Timer
    {
        private readonly float _minTime;
        private readonly float _maxTime;
        private float _duration;
        private float _time;

        public Timer(float time) : this(time, time)
        {
        }

        public Timer(float minTime, float maxTime)
        {
            _minTime = minTime;
            _maxTime = maxTime;
            Reset();
        }

        public bool isComplete
        {
            get { return _time >= _duration; }
        }

        public void Update()
        {
            Update(Time.deltaTime);
        }

        public void Update(float deltaTime)
        {
            _time += deltaTime;
        }

        public void Reset()
        {
            _time = 0f;
            _duration = Random.Range(_minTime, _maxTime);
        }
    }
}
