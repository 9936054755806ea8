/// <summary>
/// A menu screen that processes the MenuStack it is given.
/// </summary>
public interface IScreen
{
    void Process(MenuStack stack);
}
