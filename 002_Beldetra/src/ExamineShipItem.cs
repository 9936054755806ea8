using Beldetra.InteractiveItem;
using Beldetra.StateMachine;

/// <summary>
/// Uses only the base interactive item behaviour.
/// </summary>
public class ExamineShipItem : InteractiveItem
{
   
}
