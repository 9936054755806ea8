/*
 * An internal item-and-factory holder whose two type parameters let it share the IGenericItemId
 * name.
 */
using Beldetra.InteractiveItem;

internal interface IGenericItemId<TItem, TFactory>
	where TItem : IBeldetraItem
	where TFactory : IItemFactory
{
	TItem GenericItem
	{
		get;
		set;
	}

	IItemFactory GenericFactory
	{
		get;
		set;
	}

	void CreateGenericItem();
}
