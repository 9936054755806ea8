/// <summary>
/// Adds nothing to FrogItemStandardFactory; Make only runs the base setup.
/// </summary>
public class FrogItemFactory : FrogItemStandardFactory
{
    public FrogItemFactory(FrogItem item) : base(item) { }

    public override void Make()
    {
        base.Make();
    }
}
