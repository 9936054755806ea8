/*
 * Signal type that hands a ControlLayout to its listeners when dispatched.
 */
using Calratec.InputManager._View;


namespace Calratec.InputManager
{


public class SetControlLayoutSignal : strange.extensions.signal.impl.Signal<ControlLayout> { }
}
