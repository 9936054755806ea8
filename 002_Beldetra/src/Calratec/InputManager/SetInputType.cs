/*
 * A Strange signal that passes one Model.InputType value to its listeners when dispatched.
 */
using strange.extensions.signal.impl;

namespace Calratec.InputManager {
public class SetInputType : Signal<Model.InputType> { }

}
