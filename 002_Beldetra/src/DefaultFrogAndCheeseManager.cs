/// <summary>
/// A manager whose NeedFrog and NeedCheese both always return false.
/// </summary>
public class DefaultFrogAndCheeseManager : IFrogAndCheeseManager
{
    public bool NeedFrog()
    {
        return false;
    }

    public bool NeedCheese()
    {
        return false;
    }
}
