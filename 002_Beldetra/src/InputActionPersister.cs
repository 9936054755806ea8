/*
 * Copies the input type between the injected input model and the session controller's input save.
 * Load pushes the saved type into the model, and Save writes the model's current type back.
 */
using Calratec.InputManager;
using Calratec.InputManager.Model;

public class InputActionPersister : ActionPersister
{
    [Inject]
    public GameSessionController SessionController { get; set; }

    [Inject]
    public IInputTypeModel TheInputType { get; set; }

    public override void Load()
    {
        TheInputType.InputType = SessionController.InputPersister.TheInputSave.TheInputType;
    }

    public override void Save()
    {
        SessionController.InputPersister.TheInputSave.TheInputType = TheInputType.InputType;
    }
}
