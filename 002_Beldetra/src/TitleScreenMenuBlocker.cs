using strange.extensions.mediation.impl;

/// <summary>
/// Empty View; it adds no members to View.
/// </summary>
public class TitleScreenMenuBlocker : View
{
}
