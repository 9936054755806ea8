/*
 * Exposes a read-only item and three build calls: Make, MakePostItems, MakePostLoad.
 */
using Beldetra.InteractiveItem;

public interface IItemFactory
{
	IBeldetraItem Item { get; }
	void Make();
	void MakePostItems();
	void MakePostLoad();
}
