/*
 * Parameterless signal type; dispatching it passes no data to listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using Calratec;

namespace Calratec.InputManager
{
public class UpdateControlLayout : Signal { }
}
