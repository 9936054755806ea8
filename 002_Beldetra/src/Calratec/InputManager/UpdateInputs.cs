/*
 * Parameterless signal type; dispatching it passes no data to listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

namespace Calratec.InputManager
{
public class UpdateInputs : Signal { }
}
