/*
 * Command that, when executed, calls Update on the injected IInputHandler, which the injector must
 * have bound.
 */
using strange.extensions.command.impl;


namespace Calratec.InputManager
{


public class UpdateInputCommand : Command
{
    [Inject]
    public IInputHandler inputHandler{get;set;}

    public override void Execute()
    {
        inputHandler.Update();
    }
}
}
