/*
 * Interactive item type with no behaviour beyond InteractiveItem.
 */
using Beldetra.InteractiveItem;

public class ExamineShipItem : InteractiveItem
{
   
}
