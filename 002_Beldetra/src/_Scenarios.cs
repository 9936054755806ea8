/// <summary>
/// Scene names that the integration scenarios run in.
/// </summary>
public static class _Scenarios
{
    public const string InsideImperialise_build = "InsideImperialise_build";
}
