/// <summary>
/// Poster item; all of its interaction behaviour comes from InteractiveItem.
/// </summary>
public class Poster : InteractiveItem 
{
}
