/*
 * Drives the context manager from short text scripts in place of real devices, for integration
 * tests. InputsAre parses a script into button and joystick entries, and HandleButton and
 * HandleJoystick turn each into a fake control and send it with delta time held at zero. Press,
 * Hold, Remove and Axis build one entry each, send it, and append it to _lastInputString, so
 * UpdateUsingLastInputString can replay the whole chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Beldetra.IoC;
using Calratec.Extensions;
using Calratec.InputManager;

using UnityEngine;
using strange.extensions.command.impl;

public class FakeInputerHandler
{
    private readonly IContextManager _contextManager;
    /// <summary>
    /// The script most recently sent, or the chain built by the fluent methods; empty until the
    /// first input.
    /// </summary>
    private string _lastInputString = string.Empty;

    public FakeInputerHandler(IContextManager contextManager)
    {
        _contextManager = contextManager;
    }

    public IEnumerator WhenInputsAre(string inputString)
    {
        InputsAre(inputString);
        // The body runs only on the first MoveNext, so inputs go out then, followed by one frame
        // of waiting.
        yield return null;
    }

    public void InputsAre(string inputString)
    {
        // Spaces are removed before splitting on "&": "press > Jump & (1,0) > Move" gives
        // "press>Jump" and "(1,0)>Move", handled in that order.
        string[] inputStrings = inputString.Replace(" ", string.Empty).Split(new[] {"&"}, StringSplitOptions.RemoveEmptyEntries);
        foreach (string eachInputString in inputStrings)
        {
            string[] split = eachInputString.Split(new[] {">"}, StringSplitOptions.RemoveEmptyEntries);
            // An entry without exactly one ">" separating two non-empty parts is skipped without
            // error.
            if (split.Length != 2)
            {
                continue;
            }

            if (split[0].StartsWith("("))
            {
                string xAndY = split[0].Replace("(", string.Empty).Replace(")", string.Empty);
                string[] xAndYString = xAndY.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);
                // "(1,0)" loses its brackets and splits on the comma into x = 1 and y = 0.
                HandleJoystick(float.Parse(xAndYString[0]), float.Parse(xAndYString[1]), split[1]);
            }
            else
            {
                HandleButton(split[0], split[1]);
            }
        }

        _lastInputString = inputString;
    }

    public void HandleJoystick(float x, float y, string axisInput)
    {
        var serviceRequest = new FakeTwoAxisControl { Value = new Vector2(x, y) };
        // The axis name is turned into the TwoAxisGameInputs key by ToEnumInt.
        var twoAxisInputCommand = StringExtensions.ToEnumInt<TwoAxisGameInputs>(axisInput);

        var tempDeltaTime = UnityVars.Time.deltaTimeAction;
        // Delta time is pinned to zero for this Update and HandleInput and then restored, so the
        // result does not depend on frame timing.
        UnityVars.Time.deltaTimeAction = () => 0;
        _contextManager.Update();
        _contextManager.HandleInput(twoAxisInputCommand, serviceRequest);
        UnityVars.Time.deltaTimeAction = tempDeltaTime;
    }

    public void HandleButton(string buttonAction, string button)
    {
        // "press" sets ButtonDown, "hold" sets ButtonPressed and "remove" sets ButtonUp; any other
        // word leaves all three false. Value stays 0.
        var serviceRequest = new FakeButton { ButtonDown = buttonAction == "press", ButtonPressed = buttonAction == "hold", ButtonUp = buttonAction == "remove" };
        var buttonInputCommand = StringExtensions.ToEnumInt<ButtonGameInputs>(button);

        //Get rid of the dynamic noise the game input uses during runtime.
        var tempDeltaTime = UnityVars.Time.deltaTimeAction;
        UnityVars.Time.deltaTimeAction = () => 0;
        _contextManager.Update();
        _contextManager.HandleInput(buttonInputCommand, serviceRequest);
        UnityVars.Time.deltaTimeAction = tempDeltaTime;
    }

    public void LateUpdate()
    {
        _contextManager.LateUpdate();
    }

    public void Update()
    {
        _contextManager.Update();
    }

    public void UpdateUsingLastInputString()
    {
        // Sends the whole stored chain again, for example to keep held inputs applied over several
        // frames.
        InputsAre(_lastInputString);
    }

    public FakeInputerHandler Axis(float x, float y, TwoAxisGameInputs twoAxis)
    {
        // Builds the same text that InputsAre parses, such as "(1,0) > Move".
        var createdInput = string.Format("({0},{1}) > {2}", x, y, Enum.GetName(typeof(TwoAxisGameInputs), twoAxis));
        var previousInput = _lastInputString;
        InputsAre(createdInput);
        // The earlier stored inputs are put back before appending, so the chain is kept, e.g.
        // "press > Jump & (1,0) > Move".
        _lastInputString = previousInput;
        AppendLastInput(createdInput);
        return this;
    }

    public FakeInputerHandler Button(string buttonState, ButtonGameInputs button)
    {
        var createdInput = string.Format("{0} > {1}", buttonState, Enum.GetName(typeof(ButtonGameInputs), button));
        var previousInput = _lastInputString;
        InputsAre(createdInput);
        _lastInputString = previousInput;
        AppendLastInput(createdInput);
        return this;
    }

    public FakeInputerHandler Press(ButtonGameInputs button)
    {
        return Button("press", button);
    }

    public FakeInputerHandler Hold(ButtonGameInputs button)
    {
        return Button("hold", button);
    }

    public FakeInputerHandler Remove(ButtonGameInputs button)
    {
        return Button("remove", button);
    }

    private void AppendLastInput(string inputString)
    {
        // When either side is empty the chain becomes the new entry alone, so an empty entry
        // clears the chain.
        if (!string.IsNullOrEmpty(_lastInputString) && !string.IsNullOrEmpty(inputString))
        {
            _lastInputString = _lastInputString + " & " + inputString;
            return;
        }

        _lastInputString = inputString;
    }
}
