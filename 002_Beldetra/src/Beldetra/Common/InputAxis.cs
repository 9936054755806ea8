/*
 * Polls one game axis on each update and turns its value into callbacks: OnUpdate on each call,
 * OnEnter when the value leaves zero, OnStay at the repeat interval while it is non-zero, and
 * OnExit when it returns to zero.
 */
using System;
using UnityEngine;

namespace Beldetra.Common
{
    public class InputAxis : InputAbstract
    {

        public float value = 0.0f;
        public Action<Single> OnUpdate;
        public Action<Single> OnStay;
        public Action<Single> OnExit;
        public Action<Single> OnEnter;
        public Inputs BeldetraInput;
        /// <summary>
        /// Remembers whether the axis was non-zero on the previous update, so enter and exit fire
        /// once per deflection.
        /// </summary>
        private bool _hasEntered = false;
        public InputAxis(Inputs name) : base(name)
        {
            // Starting each callback at the no-op Empty keeps invocation from hitting a null
            // delegate and lets Merge append handlers with +=.
            OnUpdate = Empty;
            OnStay = Empty;
            OnExit = Empty;
            OnEnter = Empty;
            BeldetraInput = name;
        }
        public InputAxis(Inputs input, float delayTime) : base(input, delayTime)
        {
            OnUpdate = Empty;
            OnStay = Empty;
            OnExit = Empty;
            OnEnter = Empty;
            BeldetraInput = input;
        }

        public override void Update()
        {
            value = GetAxis(BeldetraInput);

            OnUpdate(value);
            if (Mathf.Abs(value) > Mathf.Epsilon)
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
                    // Resetting the timer here makes the next deflection's first OnStay fire on
                    // the same update as its OnEnter.
                    Release();
                    OnExit(value);
                }
            }
        }

        public override void Merge(InputAbstract inputToBeMerged)
        {
            var inp = inputToBeMerged as InputAxis;
            if (inp == null) return;
            OnUpdate += inp.OnUpdate;
            OnStay += inp.OnStay;
            OnExit += inp.OnExit;
        }
        void Empty(float axis)
        {
        }
    }
}
