/*
 * Polls a pair of axes as one Vector2 on each update. It raises OnUpdate on each call, OnEnter
 * when the vector leaves zero, OnExit when it returns to zero, and OnStay on the repeat timer.
 * Unlike the single-axis input, OnStay keeps firing with a zero vector while the stick rests.
 */
using System;
using UnityEngine;

namespace Beldetra.Common
{

    public class InputJoypad : InputAbstract
    {
        public Inputs XAxisName;
        public Inputs YAxisName;
        public Vector2 value;
        public Action<Vector2> OnUpdate;
        public Action<Vector2> OnStay;
        public Action<Vector2> OnExit;
        public Action<Vector2> OnEnter;
        private bool _hasEntered = false;

        public InputJoypad(Inputs xAxisName, Inputs yAxisName) : base(xAxisName, yAxisName)
        {
            XAxisName = xAxisName;
            YAxisName = yAxisName;
            OnStay = Empty;
            OnUpdate = Empty;
            OnExit = Empty;
            OnEnter = Empty;
        }

        public InputJoypad(Inputs xAxisName, Inputs yAxisName, float delayTime) : base(xAxisName, yAxisName, delayTime)
        {
            XAxisName = xAxisName;
            YAxisName = yAxisName;
            OnStay = Empty;
            OnUpdate = Empty;
            OnExit = Empty;
            OnEnter = Empty;
        }

        public override void Update()
        {
            value.x = GetAxis(XAxisName);
            value.y = GetAxis(YAxisName);
            OnUpdate(value);
            // Using the magnitude means a deflection on either axis counts; (0.3, 0) is active
            // just as (0, 0.3) is.
            if (value.magnitude > Mathf.Epsilon)
            {
                if (!_hasEntered)
                {
                    _hasEntered = true;
                    OnEnter(value);
                }
                if (isTick()) OnStay(value);
            }
            else
            {
                if (_hasEntered)
                {
                    _hasEntered = false;
                    Release();
                    OnExit(value);
                    // Release zeroed the countdown just before, so this OnStay fires on the same
                    // update as OnExit and passes the zero vector.
                    if (isTick()) OnStay(value);
                }
                else
                {
                    // At rest the timer keeps running, so OnStay repeats every MaxTime seconds
                    // with a zero vector.
                    if (isTick()) OnStay(value);
                }
            }
        }

        public override void Merge(InputAbstract inputToBeMerged)
        {
            var inp = inputToBeMerged as InputJoypad;
            if (inp == null) return;
            OnUpdate += inp.OnUpdate;
            OnStay += inp.OnStay;
            OnExit += inp.OnExit;
            OnEnter += inp.OnEnter;
        }
        void Empty(Vector2 joystick)
        {
        }
    }
}
