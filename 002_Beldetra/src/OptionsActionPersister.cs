/// <summary>
/// Options persister with an injected session controller; Load and Save are empty.
/// </summary>
public class OptionsActionPersister : ActionPersister
{
    [Inject]
    public GameSessionController SessionController { get; set; }

    public override void Load()
    {
    }

    public override void Save()
    {
    }
}
