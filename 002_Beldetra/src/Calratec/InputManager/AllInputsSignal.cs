/*
 * Signal type whose listeners receive an IMappedInputs payload when it is dispatched.
 */
using UnityEngine;
using strange.extensions.signal.impl;

using Calratec.InputManager;

namespace Calratec.InputManager
{
public class AllInputsSignal : Signal<IMappedInputs>
{

}
}
