using System.Collections.Generic;

/// <summary>
/// The screens of a menu, the topmost last pushed.
/// </summary>
public class MenuStack : Stack<IScreen>
{
}
