/// <summary>
/// Microwave item; all of its interaction behaviour comes from InteractiveItem.
/// </summary>
public class MicrowaveItem : InteractiveItem 
{
}
