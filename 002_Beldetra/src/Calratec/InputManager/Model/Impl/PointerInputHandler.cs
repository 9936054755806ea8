/*
 * Routes input each frame either to the general context manager, when the type is controller or
 * keyboard, or to the pointer context manager for any other type. The route is chosen again
 * whenever the input type model signals, and Update runs whichever route is currently set. Button
 * and two-axis controls collect in dictionaries keyed by game input id. They are handed to the
 * chosen manager on every Update and stay there until Clear is called.
 */
using System;
using System.Collections.Generic;
using Assets.Beldetra.IoC;
using Calratec.InputManager.Model;
using Calratec.InputManager.Util;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Calratec.InputManager.Model.Impl
{
	public class PointerInputHandler<T> : IInputHandler
	{

		[Inject]
		public IContextManager contextManager { get; set; }

		[Inject]
		public IPointerInputContextManager<T> pointerContextManager { get; set; }

		[Inject]
		public PointerInputSignals<T> PointerSignals{ get; set;}

		[Inject]
		public IInputTypeModel InputTypeModel { get; set; }

		SignalHandler inputTypeSignalHandler{ get; set;}
		SignalHandler pointerSignalHandler { get; set;}

		private readonly Dictionary<int, IControl> buttonInputs = new Dictionary<int, IControl>();
		private readonly Dictionary<int, ITwoAxisControl> twoAxisInputs = new Dictionary<int, ITwoAxisControl>();

		/// <summary>
		/// Starts as a no-op, so calling Update before Setup has picked a route does nothing.
		/// </summary>
		private Action OnUpdate = () =>{};
		static Action emp;

		/// <summary>
		/// Runs after injection because it needs InputTypeModel. The direct call applies the
		/// current type straight away instead of waiting for the first change signal.
		/// </summary>
		[PostConstruct]
		public void Setup()
		{

			inputTypeSignalHandler = new SignalHandler();
			pointerSignalHandler = new SignalHandler();

			inputTypeSignalHandler.AddActionToSignal<InputType>(OnInputTypeChanged, InputTypeModel.OnInputTypeChanged);
			OnInputTypeChanged(InputTypeModel.InputType);

		}

		void OnInputTypeChanged(InputType inputType)
		{

			if (inputType == InputType.ControllerOrKeyboard)
			{

				// Controller or keyboard mode removes every pointer subscription, so pointer
				// events stop reaching the pointer context manager.
				pointerSignalHandler.RemoveAll();
				OnUpdate = UpdateButtons;

			}
			else
			{

				// Any other type subscribes all seven pointer signals, and each one forwards to
				// the matching pointer context manager handler.
				pointerSignalHandler.AddActionToSignal<T>(HandlePointerClick, PointerSignals.PointerClickInput);
				pointerSignalHandler.AddActionToSignal<T>(HandlePointerDown, PointerSignals.PointerDownInput);
				pointerSignalHandler.AddActionToSignal<T>(HandlePointerUp, PointerSignals.PointerUpInput);
				pointerSignalHandler.AddActionToSignal<T>(HandlePointerEnter, PointerSignals.PointerEnterInput);
				pointerSignalHandler.AddActionToSignal<T>(HandlePointerLeave, PointerSignals.PointerLeaveInput);
				pointerSignalHandler.AddActionToSignal<T>(HandlePointerOver, PointerSignals.PointerOverInput);
				pointerSignalHandler.AddActionToSignal<T>(HandlePointerMove, PointerSignals.PointerMoveInput);

				OnUpdate = UpdatePointers;

			}

		}

		void HandlePointerClick(T pointerData)
		{
			pointerContextManager.HandlePointerClick(pointerData);
		}

		void HandlePointerDown(T pointerData)
		{
			pointerContextManager.HandlePointerDown(pointerData);
		}

		void HandlePointerUp(T pointerData)
		{
			pointerContextManager.HandlePointerUp(pointerData);
		}

		void HandlePointerEnter(T pointerData)
		{
			pointerContextManager.HandlePointerEnter(pointerData);
		}

		void HandlePointerLeave(T pointerData)
		{
			pointerContextManager.HandlePointerLeave(pointerData);
		}

		void HandlePointerOver(T pointerData)
		{
			pointerContextManager.HandlePointerOver(pointerData);
		}

		void HandlePointerMove(T pointerData)
		{
			pointerContextManager.HandlePointerMove(pointerData);
		}

		public void Update()
		{
			OnUpdate();
		}

		/// <summary>
		/// Each frame runs in this order: the manager's Update, then every stored button, then
		/// every two-axis control, then LateUpdate. The bool returned by HandleInput is ignored
		/// here.
		/// </summary>
		void UpdateButtons()
		{

			contextManager.Update();

			foreach (var key in buttonInputs.Keys)
			{
				contextManager.HandleInput(key, buttonInputs[key]);
			}
			foreach (var key in twoAxisInputs.Keys)
			{
				contextManager.HandleInput(key, twoAxisInputs[key]);
			}

			contextManager.LateUpdate();

		}

		/// <summary>
		/// Same order as UpdateButtons, but sent to the pointer context manager.
		/// </summary>
		void UpdatePointers()
		{

			pointerContextManager.Update();

			foreach (var key in buttonInputs.Keys)
			{
				pointerContextManager.HandleInput(key, buttonInputs[key]);
			}
			foreach (var key in twoAxisInputs.Keys)
			{
				pointerContextManager.HandleInput(key, twoAxisInputs[key]);
			}

			pointerContextManager.LateUpdate();
		}

		public void Clear()
		{
			buttonInputs.Clear();
			twoAxisInputs.Clear();
		}

		/// <summary>
		/// A repeated key merges the new input into the control it already has. A new key gets a
		/// fresh BaseControl with the input merged into it. For example, two commands for key 3
		/// give one control that combines both.
		/// </summary>
		public void AddButtonInput(int key, ButtonInputCommand input)
		{
			if (buttonInputs.ContainsKey(key))
			{
				IControl control;
				buttonInputs.TryGetValue(key, out control);
				control.Merge(input.GetInput());
			}
			else
			{
				IControl control = new BaseControl();
				control.Merge(input.GetInput());
				buttonInputs.Add(key, control);
			}
		}

		/// <summary>
		/// Unlike buttons, the first control for a key is stored exactly as returned, not wrapped,
		/// and later inputs for that key are merged into it.
		/// </summary>
		public void AddTwoAxisInput(int key, TwoAxisInputCommand input)
		{
			if (twoAxisInputs.ContainsKey(key))
			{
				ITwoAxisControl control;
				twoAxisInputs.TryGetValue(key, out control);
				control.Merge(input.GetInput());
			}
			else
			{
				twoAxisInputs.Add(key, input.GetInput());
			}
		}

	}
}
