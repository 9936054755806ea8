/// <summary>
/// Holds the scene name that the dynamic integration test attributes use for the inside level.
/// </summary>
public class GlobalVars
{
    public const string INSIDE_IMPERIALISE_LEVEL = "InsideImperialise_build";
}
