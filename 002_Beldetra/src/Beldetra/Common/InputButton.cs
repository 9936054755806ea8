/*
 * Polls one game button on each update. It raises OnDown on press, OnStay at the repeat interval
 * while the button is held, and OnUp on release.
 */
using System;
using UnityEngine;

namespace Beldetra.Common
{
    public class InputButton : InputAbstract
	{

        public Action OnDown;
		public Action OnUp;
		public Action OnStay;
		public Inputs BeldetraInput;

		public InputButton(Inputs input) : base(input)
		{
			BeldetraInput = input;

			OnDown = Empty;
			OnUp = Empty;
			OnStay = Empty;
		}

		public InputButton(Inputs input, float delayTime) : base(input, delayTime)
		{
			BeldetraInput = input;

			OnDown = Empty;
			OnUp = Empty;
			OnStay = Empty;
		}

		public override void Update()
		{
			if (GetKeyDown(BeldetraInput)) OnDown();
			// isTick is only consulted while the button is held, and the countdown starts at zero,
			// so a press fires OnStay on its first held update.
			if (GetKey(BeldetraInput) && isTick()) OnStay();
			if (GetKeyUp(BeldetraInput))
			{
				Release();
				OnUp();
			}
		}

		public override void Merge(InputAbstract inputToBeMerged)
		{
			var inp = inputToBeMerged as InputButton;
			if (inp == null) return;
			OnDown += inp.OnDown;
			OnUp += inp.OnUp;
			OnStay += inp.OnStay;
		}
		void Empty()
		{
		}
	}
}
